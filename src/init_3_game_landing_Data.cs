/*
 * Holds the server lists, the remembered and recommended server Ids, and the selected server for
 * the login screens. init copies every field from a server selection data object; a null argument
 * leaves all current values unchanged, and the two lists are shared by reference rather than
 * copied.
 */
using System.Collections.Generic;
using WW;
using UnityEngine;


public class init_3_game_landing_Data
{
	public List<WWServers> Servers_Box;
	
	public List<WWServers> My_Servers_box;
	
	public int serverId;
	
	public int recServerId;
	
	public WWServers currently_selected_sever_Data;
	
	public bool Is_Refresh = true;
	
	public void init(init_4_Server_selection_Data data)
	{
		if (data == null)
		{
			return;
		}
		
		Servers_Box = data.Servers_Box;
		My_Servers_box = data.My_Servers_box;
		serverId = data.serverId;
		recServerId = data.recServerId;
		Is_Refresh = data.Is_Refresh;
		currently_selected_sever_Data = data.currently_selected_sever_Data;
	}
}
