/*
 * Clipboard reads and writes go through static SetText and GetText, which forward to one lazily
 * created IBoard; that board is always an EditorBoard, which stores and reads the text through
 * Unity's GUIUtility.systemCopyBuffer.
 */
using UnityEngine;

/// <summary>
/// 全平台剪贴板 API
/// </summary>
public class UniClipboard
{
    private static IBoard _board;

    private static IBoard board
    {
        get
        {
            // The board is built on the first call only and reused by every later call.
            if (_board == null)
            {
                _board = new EditorBoard();
            }
            return _board;
        }
    }

    /// <summary>
    /// 设置剪贴板内容
    /// </summary>
    /// <param name="str"></param>
    public static void SetText(string str)
    {
        Debug.Log("SetText"+str);
        board.SetText(str);
    }

    /// <summary>
    /// 获取剪贴板内容
    /// </summary>
    /// <returns></returns>
    public static string GetText()
    {
        return board.GetText();
    }
}

internal class EditorBoard : IBoard
{
    public void SetText(string str)
    {
        GUIUtility.systemCopyBuffer = str;
    }

    public string GetText()
    {
        return GUIUtility.systemCopyBuffer;
    }
}
