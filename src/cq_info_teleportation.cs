/*
 * Holds one SQLite row as a WWObject. readFromReader fills only part of the fields and mirrors the
 * id through the inherited InfoID. LocationCoordinate turns its stored text into a Vector3 each
 * time it is read. The other properties just expose their fields.
 */
using Mono.Data.Sqlite;
using UnityEngine;
using WW;

public class cq_info_teleportation : WWObject, IReadSql
{
    private int id;
    public int Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }
    /// <summary>
    /// teleportationType, radii, npcId, reEntry and reEntryPos are not read by readFromReader. They
    /// keep their defaults (0 or null) unless someone assigns them through their setters.
    /// </summary>
    private int targetMap;
    private int teleportationType;
    private int locationMap;
    private string radii;
    private int npcId;
    private string teleportationLimit;
    private string bornCoordinate;
    private int reEntry;
    private string reEntryPos;
    private string name;
    private string locationCoordinate;
    /// <summary>
    /// This property has no setter, so the text comes only from the reader. On every read it is
    /// passed to UtilTools.splitVector3Ver with '#' as the separator.
    /// </summary>
    public Vector3 LocationCoordinate
    {
        get { return UtilTools.splitVector3Ver(locationCoordinate, '#'); }
    }

    public int TargetMap
    {
        get
        {
            return targetMap;
        }

        set
        {
            targetMap = value;
        }
    }

    public int TeleportationType
    {
        get
        {
            return teleportationType;
        }

        set
        {
            teleportationType = value;
        }
    }

    public int LocationMap
    {
        get
        {
            return locationMap;
        }

        set
        {
            locationMap = value;
        }
    }

    public string Radii
    {
        get
        {
            return radii;
        }

        set
        {
            radii = value;
        }
    }

    public int NpcId
    {
        get
        {
            return npcId;
        }

        set
        {
            npcId = value;
        }
    }

    public string TeleportationLimit
    {
        get
        {
            return teleportationLimit;
        }

        set
        {
            teleportationLimit = value;
        }
    }

    public string BornCoordinate
    {
        get
        {
            return bornCoordinate;
        }

        set
        {
            bornCoordinate = value;
        }
    }

    public int ReEntry
    {
        get
        {
            return reEntry;
        }

        set
        {
            reEntry = value;
        }
    }

    public string ReEntryPos
    {
        get
        {
            return reEntryPos;
        }

        set
        {
            reEntryPos = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }

        set
        {
            name = value;
        }
    }

    /// <summary>
    /// Reads seven columns by name: id, locationCoordinate, name, locationMap, targetMap,
    /// teleportationLimit and bornCoordinate. Each of these names must exist in the result set, and
    /// the reader must already be positioned on a row.
    /// </summary>
    public void readFromReader(SqliteDataReader read)
    {
        this.id = read.GetInt32(read.GetOrdinal("id"));
        // InfoID is not declared here, so it belongs to WWObject; it is given the row id.
        this.InfoID = this.id;
        this.locationCoordinate = read.GetString(read.GetOrdinal("locationCoordinate"));
        this.name = read.GetString(read.GetOrdinal("name"));
        this.locationMap = read.GetInt32(read.GetOrdinal("locationMap"));
        this.targetMap = read.GetInt32(read.GetOrdinal("targetMap"));
        // This one goes through the TeleportationLimit setter, while the lines around it write
        // fields directly. The setter only stores the value, so the result is the same.
        this.TeleportationLimit = read.GetString(read.GetOrdinal("teleportationLimit"));
        this.bornCoordinate = read.GetString(read.GetOrdinal("bornCoordinate"));
    } // End readFromReader
} // End class
