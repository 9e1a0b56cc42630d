-- channel.db, as SQL text: the start turns it into the database file (WW.GameData.loadDbNew), read by
-- GamePlatform ("select * from channel where id=1"; with no row for id 1 the platform type stays 0).
CREATE TABLE channel ("id" INTEGER, "channel" INTEGER);
