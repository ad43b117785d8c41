using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace synoTro.Tests
{
    // 测试辅助: 窗体的私有成员、等待界面、处理弹出的对话框
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object obj, string name)
        {
            // Walks the base types, because GetField does not return private fields declared in a
            // base class.
            for (Type t = obj.GetType(); t != null; t = t.BaseType) {
                FieldInfo field = t.GetField(name, Members);
                if (field != null)
                    return (T)field.GetValue(obj);
            }
            throw new MissingFieldException(obj.GetType().Name, name);
        }

        public static object Call(object obj, string method, params object[] args)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType) {
                MethodInfo m = t.GetMethod(method, Members);
                if (m != null)
                    return m.Invoke(obj, args);
            }
            throw new MissingMethodException(obj.GetType().Name, method);
        }

        // 处理界面消息,直到条件成立或超时
        public static bool WaitFor(Func<bool> done, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done()) {
                if (DateTime.Now > end)
                    return false;
                // DoEvents lets timers, such as those of WhenShown, and other events run while
                // waiting.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Pump(int ms)
        {
            WaitFor(() => false, ms);
        }

        static readonly List<System.Windows.Forms.Timer> waiting = new List<System.Windows.Forms.Timer>();

        // 对话框(ShowDialog)打开后对它执行act
        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // Kept in the list so StopWaiting can dispose timers that never fired.
            waiting.Add(timer);
            timer.Interval = 50;
            timer.Tick += delegate {
                foreach (Form f in Application.OpenForms) {
                    if (f.Visible && match(f)) {
                        // Disposed before act: act may open a modal loop where this timer would
                        // tick again and act a second time.
                        timer.Dispose();
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        // 测试结束: 不再等没有打开的对话框
        public static void StopWaiting()
        {
            foreach (System.Windows.Forms.Timer timer in waiting)
                timer.Dispose();
            waiting.Clear();
        }

        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            WhenShown(f => f is T, f => act((T)f));
        }

        // 依次回答弹出的消息框(回答None的关闭它),每个回答一个,没有回答时一个;返回它们的文字
        public static List<string> WhenMessageBox(params DialogResult[] answers)
        {
            List<string> texts = new List<string>();
            List<Form> boxes = new List<Form>();
            Action arm = null;
            // Boxes already handled are skipped, since a closing box can still be visible.
            arm = () => WhenShown(f => f.GetType().Name == "MessageBoxForm" && !boxes.Contains(f), f => {
                boxes.Add(f);
                texts.Add(Get<string>(f, "msgbox_text"));
                // The next box is armed before this one is answered, because answering may let the
                // code show it at once.
                if (texts.Count < answers.Length)
                    arm();
                // With answers (Yes, None), the first box gets Yes and the second is closed. With
                // no answers, one box is closed.
                if (answers.Length > 0 && answers[texts.Count - 1] != DialogResult.None)
                    f.DialogResult = answers[texts.Count - 1];
                else
                    f.Close();
            });
            arm();
            // The list fills later, while the code under test runs. Read it after that code
            // returns.
            return texts;
        }
    }
}
