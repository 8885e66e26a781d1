/*
 * Gives a Lua runtime a few host functions: Reg passes a Functions instance to the framework's
 * binder, and each method carries its Lua-facing name in an attribute. Arguments arrive as object
 * and are turned into text with ToString, with a fallback for null.
 */
using System;
using xclib;

namespace xcaddin.WindowsAPI
{
    public class Register
    {
        public static void Reg(LuaFramework lf)
        {
            lf.BindLuaApiClass(new Functions());
        }
    }

    public class Functions
    {
        [LuaFunctionName("ShowMsg")]
        public void ShowMsg(object msg)
        {
            // A null message shows an empty box instead of failing on ToString.
            if (msg == null)
                System.Windows.Forms.MessageBox.Show(string.Empty);
            else
                System.Windows.Forms.MessageBox.Show(msg.ToString());
        }

        [LuaFunctionName("WriteLine")]
        public void WriteLine(object msg)
        {
            if (msg == null)
                Console.WriteLine();
            else
                Console.WriteLine(msg.ToString());
        }

        [LuaFunctionName("IsValidFileName")]
        public bool IsValidFileName(object FileName)
        {
            if (FileName == null) return false;
            return Common.IsValidFileName(FileName.ToString());
        }

        [LuaFunctionName("FileExist")]
        public bool FileExist(object FileName)
        {
            // Reuses IsValidFileName so that null or invalid names return false before the file
            // system is queried.
            if (!IsValidFileName(FileName)) return false;
            return System.IO.File.Exists(FileName.ToString());
        }
    }
}
