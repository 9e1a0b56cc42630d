/*
 * Declares a command handler type with no members, so it handles nothing.
 */
using UnityEngine;
using LitJson;
namespace QUAVIRA
{
    public class GuildCommandHandlerCOC: IJsonCommandHandler
    {
       
    }
}
