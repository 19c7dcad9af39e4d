using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace APITools
{
    static class Module1
    {
        static FileInfo FI;
        static string Number;
        static Assembly ASM;
        static Type TP;
        static object Tools;
        static List<string> L;

        [STAThread]
        public static void Main()
        {
            // The path is built from the launcher's own folder, not the working directory.
            FI = new FileInfo(System.AppDomain.CurrentDomain.BaseDirectory + "\\API.dll");
            if (FI.Exists)
            {
                ASM = Assembly.LoadFile(FI.FullName);
                TP = ASM.GetType("API.Tools");
                L = new List<string>();
                foreach (MethodInfo MI in TP.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public))
                {
                    L.Add(MI.Name);
                }
                // The shown numbers are list positions plus one, which is how input maps back to
                // L.
                int num = 1;
                foreach (string Item in L)
                {
                    Console.WriteLine(Conversions.ToString(num) + ":" + Item);
                    num += 1;
                }
                // One shared instance serves every invocation, so instance tools keep state
                // between runs. Static tools ignore it.
                Tools = ASM.CreateInstance("API.Tools");
                while (true)
                {
                    Console.WriteLine("请输入工具前面的数字（输入0退出）:");
                    Number = Console.ReadLine();
                    // An exact ordinal match, so " 0" or "00" doesn't quit. Instead they fall
                    // through to the numeric check and, being below 1, do nothing.
                    // The end of input (null) quits too.
                    if (Number == null || Number == "0")
                    {
                        break;
                    }
                    if (Versioned.IsNumeric(Number))
                    {
                        // Tools are invoked by name, so if API.Tools has overloads, the invocation
                        // finds several candidates with the same name. A tool taking parameters
                        // gets none passed to it.
                        // Such a tool, or one that throws, shows its error and the launcher goes on.
                        // The range is checked before the number is made an integer, so a number too
                        // large for one does nothing.
                        if ((Math.Round(Conversions.ToDouble(Number)) >= 1) && (Math.Round(Conversions.ToDouble(Number)) <= L.Count))
                        {
                            try
                            {
                                TP.InvokeMember(L[Conversions.ToInteger(Number) - 1], BindingFlags.InvokeMethod, null, Tools, null);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine((ex.InnerException ?? ex).Message);
                            }
                        }
                    }
                }
            }
            else
            {
                Interaction.MsgBox("找不到API.dll", MsgBoxStyle.Critical);
            }
        }

    }
}
