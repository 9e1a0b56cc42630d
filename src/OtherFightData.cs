/*
 * Plain data holder for one move record: role id, start and end strings, speed, timer.
 */
using System;

public class OtherFightData
{
    public string roleId;
    public string posStar;
    public string roStar;
    public string posEnd;
    public string roEnd;
    public float speed;
    public Int64 timer;

}
