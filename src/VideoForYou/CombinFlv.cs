/*
 * Produces one finished .flv at a caller-given path from pieces downloaded into the program's
 * folder, named from FlagID and a part number. With more than one piece it runs flvcomb.exe over
 * them and judges the merge by the size of the out.flv the tool leaves. A good merge is then moved
 * into place, while a too-small one makes the pieces themselves move out beside the target. A
 * single piece is only renamed and moved. The static isBusy flag is raised on entry and lowered
 * just before returning, and the return code tells the caller which outcome happened.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace VideoForYou
{
    /// <summary>
    /// 合并分块下载的视频成为完整的视频文件
    /// </summary>
    /// <remarks>文件格式现定义为Flv,后续需要进行开发</remarks>
    public class CombinFlv
    {
        #region 外部属性及事件
        /// <summary>
        /// Static, so one value is shared by every caller; ComFlv sets it true on entry and false
        /// just before it returns.
        /// </summary>
        public static bool isBusy=false;
        #endregion
        #region 公共方法
        /// <summary>
        /// 合并Flv文件组成完整的flv文件
        /// </summary>
        /// <remarks>此方法的前提是利用Flvcomb.exe工具进行分开下载视频文件的合并</remarks>
        /// <param name="fileName">合并后要保存的完整文件名</param>
        /// <param name="count">合并前分开下载的视频文件个数</param>
        /// <param name="FlagID">分开下载的视频文件名组成元素</param>
        /// <returns>如果成功返回1,合并失败返回0,出错返回2,未处理返回-1</returns>
	    public static int ComFlv(string fileName, int count,string FlagID)
	    {
            isBusy = true;
            // Stays -1 when no merged output or single piece is found, or when the single piece is
            // empty; each branch below overwrites it as it reaches a further step.
            int returnFlagID = -1;//用于判断后续下载是否成功的标志
            //对要分开多个文件下载的文件进行处理
            if (count > 1)
            {
                // Starts null; appending a string to null yields just that string, so the argument
                // list has no leading separator.
                string resultFiles = null;
                //构造flvcomb命令字符串
                for (int j = 1; j <= count; j++)
                {
                    // Each part path is quoted so spaces survive, then followed by two spaces;
                    // e.g. FlagID abc, count 2 and folder C:\app give "C:\app\abc1.flv"
                    // "C:\app\abc2.flv"  .
                    string tempStr = "\"" + Application.StartupPath + "\\" + FlagID + j + ".flv\"  ";
                    resultFiles = resultFiles + tempStr;
                }
                ProcessStartInfo info = new ProcessStartInfo();
                info.Arguments = resultFiles;
                info.FileName = Application.StartupPath + "\\flvcomb.exe";
                info.WorkingDirectory = Application.StartupPath;
                // Shell execution is turned off so that CreateNoWindow takes effect and the tool
                // runs without a console window.
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                Process myProcess = null;
                // An out.flv left by an earlier merge must not be taken for this one's.
                File.Delete(Application.StartupPath + "\\out.flv");
                //启动flvcomb.exe来合并文件
                try
                {
                    // If the tool cannot be started, Process.Start throws Win32Exception, which is
                    // swallowed; since out.flv was deleted just before, the result then stays -1.
                    myProcess = Process.Start(info);
                    // Waits at most 30000 ms; a tool still running then is killed, and whatever
                    // out.flv it left is still judged below.
                    myProcess.WaitForExit(30000);
                    if(!myProcess.HasExited)
                        myProcess.Kill();
                    myProcess.Dispose();
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                }
                //重新命名为最初得名字
                if (File.Exists(Application.StartupPath + "\\out.flv"))
                {
                    try
                    {
                        FileInfo combinfo = new FileInfo(Application.StartupPath + "\\out.flv");
                        // Under 1000 bytes counts as a failed merge: e.g. a 512-byte out.flv gives
                        // 0, while a 2 MB one goes to the rename branch.
                        if (combinfo.Length >= 0 && combinfo.Length < 1000)
                        {
                            returnFlagID = 0;
                            try
                            {
                                for (int i = 1; i <= count; i++)
                                {
                                    //flvcomb不能处理超过2G的视频文件,经测试文件小于1k为失败
                                    //故采取此方法
                                    File.Move(Application.StartupPath + "\\" + FlagID + i + ".flv",
                                        fileName.Replace(".flv", "@part" + i + ".flv"));

                                }
                            }
                            catch (Exception er) { }

                        }
                        else
                        {

                            try
                            {
                                // out.flv is first renamed to the bare file name in the program's
                                // folder, then moved to the full path. For example, D:\v\clip.flv
                                // goes via clip.flv there. Either failing returns 2.
                                returnFlagID = 2;
                                Microsoft.VisualBasic.FileSystem.Rename(Application.StartupPath
                                                           + "\\out.flv", Application.StartupPath + "\\" + fileName.Substring(
                                                           fileName.LastIndexOf('\\') + 1));
                                // File.Move throws if fileName already exists or its folder is
                                // missing, leaving the output under its temporary name in the
                                // program's folder.
                                File.Move(Application.StartupPath + "\\" + fileName.Substring(fileName.LastIndexOf('\\') + 1), fileName);
                                // Set only after both renames succeed, so a throw while deleting a
                                // part below still leaves the result at 1.
                                returnFlagID = 1;
                                //删除合并前的文件
                                for (int i = 1; i <= count; i++)
                                {
                                    // Parts are deleted only after a successful merge and move; on
                                    // the size-failure path they are moved instead, so the pieces
                                    // are kept either way.
                                    string tempStr = Application.StartupPath + "\\" + FlagID + i + ".flv";
                                    File.Delete(tempStr);
                                }
                            }
                            catch (Exception fileEx)
                            {
                            }

                        }
                    }
                    catch (Exception er)
                    {
                        // 2 also comes from reading out.flv's size. A failed move of a part
                        // leaves 0.
                        returnFlagID = 2;
                    }
                }
            }
            //对不需要分开下载的文件处理使其符合下载的正常命名名称
            else
            {
                // Reached when count is 1 or less, including 0 or a negative count: the one piece
                // is expected as FlagID.flv with no part number.
                if (File.Exists(Application.StartupPath + "\\"+FlagID+".flv"))
                {
                    FileInfo oldInfo = new FileInfo(Application.StartupPath + "\\"+FlagID+".flv");
                    // An empty file leaves the result at -1 and the file where it is.
                    if (oldInfo.Length > 0)
                    {
                        try
                        {
                            // The temporary name in the program's folder appends ".flv" to the
                            // last path segment, e.g. D:\v\clip gives clip.flv, before the move
                            // to fileName itself. Either failing returns 2.
                            returnFlagID = 2;
                            Microsoft.VisualBasic.FileSystem.Rename(Application.StartupPath
                                              + "\\"+FlagID+".flv", Application.StartupPath + "\\" + fileName.Substring(fileName.LastIndexOf('\\')
                                              + 1) + ".flv");
                            // As in the merge branch, an existing fileName or a missing target
                            // folder makes this throw, leaving the piece under its temporary name.
                            File.Move(Application.StartupPath + "\\" + fileName.Substring(fileName.LastIndexOf('\\') + 1) + ".flv", fileName);
                            returnFlagID = 1;
                        }
                        catch (Exception er)
                        {
                        }
                    }
                }
            }
            
            isBusy = false;
            // 1 means done, 0 a merge too small with pieces set aside beside the target, 2 a
            // failed rename, move or size read, and -1 nothing usable found.
            return returnFlagID;
	    }
        #endregion
    }
}
