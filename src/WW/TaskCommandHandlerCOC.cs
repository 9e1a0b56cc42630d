// 命令文件添加写这里
namespace WW
{
    public class TaskCommandHandlerCOC : IJsonCommandHandler
    {

        /// <summary>
        /// 获得用户任务数据
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool UserTask(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // The userTask node is passed to userTask together with the reply's Time; a failed
                // reply changes nothing, and false is returned.
                UtilJsonData.userTask(UtilJson.getData(receiveData.Data, "userTask"), receiveData.Time);
            }
            return receiveData.isSuccess();
        }


    }


}
