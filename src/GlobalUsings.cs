// WW and QUAVIRA are one namespace split in two: files of each use the other's types without importing it.
global using WW;
global using QUAVIRA;
