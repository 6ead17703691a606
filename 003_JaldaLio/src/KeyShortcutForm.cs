/*
 * Gives a dialog-style form system hotkeys that exist only while it is the active window. The
 * Activated handler registers ids 1 to 5 through HotKeyManager and records each id with the window
 * handle in a static table that every instance shares. The Deactivate handler unregisters every
 * recorded entry and clears them. WndProc turns message 786 into an id string for the virtual
 * ProcessHotkey, where Esc and F1 close the form and F2 and F3 drive a member search control found
 * by a recursive walk of the child controls. Show, ShowDialog and Close are hidden with new
 * versions that add a permission gate and a deferred close.
 */
namespace JaldaLio
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using JaldaLio.Common;
    using JaldaLio.Controls;
    using JaldaLio.Modules;


    /// <summary>
    /// 快捷键窗体
    /// </summary>
    public class KeyShortcutForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// 快捷键 哈希表
        /// </summary>
        private static Hashtable hotKeys = new Hashtable();

        /// <summary>
        /// 会员查询控件 
        /// </summary>
        private ZenrarenSearchMember searchMember;

        /// <summary>
        /// 设计器组件容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public KeyShortcutForm()
        {
            this.InitializeComponent();
            // Handlers are wired in the constructor, so every instance, subclasses included,
            // registers hotkeys on each activation and drops them on each deactivation.
            this.Load += new EventHandler(this.FormKeyShortcutSkin_Load);
            this.Deactivate += new EventHandler(this.FormKeyShortcutSkin_Deactivate);
            this.Activated += new EventHandler(this.FormKeyShortcutSkin_Activated);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        #region 窗体事件

        #region FormKeyShortcutSkin_Load 当窗体加载设置唯一码的时候.
        /// <summary>
        /// 窗体加载
        /// Form_Load
        /// </summary>
        /// <param name="sender">引发事件的对象 object</param>
        /// <param name="e">事件的参数 EventArgs</param>
        private void FormKeyShortcutSkin_Load(object sender, EventArgs e)
        {
            // Only an owned form is repositioned by Program.SetStartPosition; an unowned one keeps
            // the CenterParent start position set in the constructor.
            if (this.Owner != null)
            {
                Program.SetStartPosition(this);
            }
        }
        #endregion


        #region FormKeyShortcutSkin_Activated 激活事件
        /// <summary>
        /// 激活事件
        /// </summary>
        /// <param name="sender">引发事件的对象 object</param>
        /// <param name="e">事件的参数 EventArgs</param>
        private void FormKeyShortcutSkin_Activated(object sender, EventArgs e)
        {
            //添加Ctrl+F12热键
            this.AddHotKey(this.Handle, 1, JaldaLio.Common.HotKey.KeyModifiers.Ctrl, System.Windows.Forms.Keys.F12);

            //当前窗体为主窗体或登录窗体时不注册Esc关闭快捷键
            if (!(this.GetType().ToString() == "ZENRARENMembershipManagementSystem.MainForm" || this.GetType().ToString() == "ZENRARENMembershipManagementSystem.LoginForm"))
            {
                //添加Esc热键
                this.AddHotKey(this.Handle, 2, JaldaLio.Common.HotKey.KeyModifiers.None, System.Windows.Forms.Keys.Escape);
            }

            //添加F1热键
            this.AddHotKey(this.Handle, 3, JaldaLio.Common.HotKey.KeyModifiers.None, System.Windows.Forms.Keys.F1);

            #region 当前窗体需要打开会员信息的热键 查找 设置优先输入会员卡热键

            // The search is repeated on every activation, so a search control added after the
            // first activation is still picked up; the result is kept in a field for
            // ProcessHotkey.
            this.searchMember = this.FindSearchMember();
            if (this.searchMember != null)
            {
                // F2 and F3 (ids 4 and 5) are registered only when a search control was found,
                // which is what lets cases 4 and 5 of ProcessHotkey use searchMember without a
                // null check.
                this.AddHotKey(this.Handle, 4, JaldaLio.Common.HotKey.KeyModifiers.None, System.Windows.Forms.Keys.F2);
                this.AddHotKey(this.Handle, 5, JaldaLio.Common.HotKey.KeyModifiers.None, System.Windows.Forms.Keys.F3);//设置会员卡优先处理的快捷键 
            }
            #endregion
        }


        #region FindSearchMember
        /// <summary>
        /// 获取会员查询控件
        /// </summary>
        /// <returns></returns>
        private ZenrarenSearchMember FindSearchMember()
        {
            // Depth-first search in control-collection order: each top-level control is checked,
            // then its descendants, so the first match in that order wins, e.g. a match inside the
            // first panel beats one placed directly on the form after it.
            foreach (System.Windows.Forms.Control m_objct in this.Controls)
            {
                // A null top-level entry ends the whole search with null instead of skipping to
                // the next control.
                if (m_objct == null)
                {
                    return null;
                }
                // Matching is by the runtime type's full name string, so a subclass, whose full
                // name differs, is not matched.
                if (m_objct.GetType().ToString() == "ZENRARENMembershipManagementSystem.Controls.ZenrarenSearchMember")
                {
                    return (ZenrarenSearchMember)m_objct;
                }
                // Called even for controls without children; the loop then finds nothing and
                // returns null.
                ZenrarenSearchMember member = this.FindSearchMemberIn(m_objct);
                if (member != null)
                {
                    return member;
                }
            }
            return null;
        }
        #endregion


        #region FindSearchMemberIn
        /// <summary>
        /// 递归查询会员查询控件
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        private ZenrarenSearchMember FindSearchMemberIn(System.Windows.Forms.Control parent)
        {
            // A null child returns null for this branch only, so the caller goes on with its next
            // sibling.
            foreach (System.Windows.Forms.Control m_objct in parent.Controls)
            {
                //如果为空返回空
                if (m_objct == null)
                {
                    return null;
                }

                //如果对象为会员查询控件,则返回
                if (m_objct.GetType().ToString() == "ZENRARENMembershipManagementSystem.Controls.ZenrarenSearchMember")
                {
                    return (ZenrarenSearchMember)m_objct;
                }

                //如果对象不是会员查询控件判断对象是否有嵌套的内部控件,如果存在则继续递归
                if (m_objct.Controls.Count > 0)
                {
                    // Recursion depth follows the nesting of containers; a null result lets the
                    // loop move on to the next sibling.
                    ZenrarenSearchMember m_member = this.FindSearchMemberIn(m_objct);
                    if (m_member != null)
                    {
                        //找到返回会员信息查询控件
                        return m_member;
                    }
                }
            }
            // Null when no descendant at any depth matches.
            return null;
        }
        #endregion


        #endregion


        #region FormKeyShortcutSkin_Deactivate
        /// <summary>
        /// 取消活动事件
        /// </summary>
        /// <param name="sender">引发事件的对象 object</param>
        /// <param name="e">事件的参数 EventArgs</param>
        private void FormKeyShortcutSkin_Deactivate(object sender, EventArgs e)
        {
            // Removal ignores which form is being deactivated: every entry in the shared table is
            // unregistered and dropped, including ones recorded by other instances.
            this.RemoveHotKey();
        }
        #endregion


        #endregion


        #region 快捷键


        #region 添加快捷键

        #region AddHotKey
        /// <summary>
        /// 对窗体添加HotKey
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="id"></param>
        /// <param name="fsModifiers"></param>
        /// <param name="vk"></param>
        protected void AddHotKey(IntPtr hWnd, int id, JaldaLio.Common.HotKey.KeyModifiers fsModifiers, System.Windows.Forms.Keys vk)
        {
            // Hashtable.Add throws when the id is already a key, e.g. on a second activation with
            // no deactivation between; the empty catch swallows that, so the table keeps the
            // handle first stored for that id while HotKeyManager is still called with the new
            // one.
            try
            {
                hotKeys.Add(id, hWnd);
            }
            catch { }
            JaldaLio.Common.HotKey.HotKeyManager.AddHotKey(hWnd, id, fsModifiers, vk);
        }
        #endregion

        #endregion


        #region 移除快捷键
        /// <summary>
        /// RemoveHotKey
        /// </summary>
        protected void RemoveHotKey()
        {
            // Keys are gathered first and removed in a second loop because removing from a
            // Hashtable while enumerating it invalidates the enumerator.
            ArrayList al = new ArrayList();
            //删除HOT
            foreach (System.Collections.DictionaryEntry item in hotKeys)
            {                
                // Each id is unregistered with the handle stored for it; the key is parsed back to
                // int from its string form, which works because AddHotKey stores int keys.
                JaldaLio.Common.HotKey.HotKeyManager.RemoveHotKey((IntPtr)item.Value, int.Parse(item.Key.ToString()));
                al.Add(item.Key);
            }
            foreach (object item in al)
            {
                hotKeys.Remove(item);
            }
        }
        #endregion


        #endregion


        #region 系统权限

        #region VerfiyAuth
        /// <summary>
        /// 系统权限
        /// </summary>
        /// <returns> bool</returns>
        private bool VerfiyAuth()
        {
            // Always true, so the permission-denied branches in Show and ShowDialog are never
            // reached as the code stands.
            return true;
        }
        #endregion


        #region 重写父类的Show ,ShowDialog


        #region Show(IWin32Window owner)
        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <param name="owner">指定模态窗体的所有者窗体</param>
        /// <returns> bool</returns>
        public new bool Show(System.Windows.Forms.IWin32Window owner)
        {
            // Because this method is declared with new rather than override, the check runs only
            // for calls made through a KeyShortcutForm-typed reference; a call through a Form
            // reference goes straight to the base method.
            if (VerfiyAuth())
            {
                base.Show(owner);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("对不起，操作权限不足！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            // True means the form was allowed to show, nothing about what the user did.
            return true;
        }
        #endregion


        #region Show()
        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <returns> bool</returns>
        public new bool Show()
        {
            // Same gate as the owner overload, without an owner.
            if (VerfiyAuth())
            {
                base.Show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("对不起，操作权限不足！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        #endregion


        #region Close()
        /// <summary>
        /// 关闭窗体: a window that has a dialog open is disabled, and Mono drops a close asked of
        /// a disabled window (Windows closes it). Such a close is then carried out once the dialog
        /// has returned and the window is enabled again.
        /// </summary>
        public new void Close()
        {
            // The flag records whether the form is disabled at the moment of closing; an enabled
            // form resets it to false so an earlier pending request does not linger.
            this.closePending = !this.Enabled;
            // base.Close is attempted in both cases; when the form is disabled this is the request
            // that may be dropped.
            base.Close();
        }

        /// <summary>
        /// Set only by Close and cleared by OnEnabledChanged before it closes.
        /// </summary>
        private bool closePending;

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Runs on any Enabled change; only a switch back to enabled with a request outstanding
            // closes the form, e.g. a Close made while a child dialog was open runs when that
            // dialog returns and re-enables this form.
            if (this.Enabled && this.closePending)
            {
                // Cleared before base.Close so any EnabledChanged raised while closing does not
                // repeat the close.
                this.closePending = false;
                base.Close();
            }
        }
        #endregion


        #region ShowDialog 窗体以 模式窗体打开.

        #region ShowDialog(System.Windows.Forms.IWin32Window owner)
        /// <summary>
        /// 窗体以 模式窗体打开
        /// </summary>
        /// <param name="owner">owner</param>
        /// <returns> bool</returns>
        public new bool ShowDialog(System.Windows.Forms.IWin32Window owner)
        {
            if (VerfiyAuth())
            {
                // The DialogResult from base.ShowDialog is discarded; this method returns true
                // once the dialog has closed, whatever ended it.
                base.ShowDialog(owner);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("对不起，操作权限不足！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        #endregion



        #region ShowDialog()
        /// <summary>
        /// 窗体以 模式窗体打开
        /// </summary>
        /// <returns> bool</returns>
        public new bool ShowDialog()
        {
            // Same gate as the owner overload; the returned true likewise says nothing about the
            // DialogResult.
            if (VerfiyAuth())
            {
                base.ShowDialog();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("对不起，操作权限不足！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        #endregion

        #endregion

        #endregion


        #endregion


        #region 重写窗体控件方法


        #region 重写WndProc
        /// <summary>
        /// 重写WndProc方法以便处理信息
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            //注册HOT时
            if (m.Msg == 786)
            {
                // WParam is turned into its decimal string and matched as an id in ProcessHotkey;
                // the message still goes on to base.WndProc afterwards, so handling it here does
                // not consume it.
                this.ProcessHotkey(m.WParam.ToString());
            }
            base.WndProc(ref m);
        }
        #endregion


        #region 重写 ProcessHotkey 快捷键事件
        /// <summary>
        /// 快捷键响应
        /// </summary>
        /// <param name="hotKeyID"></param>
        public virtual void ProcessHotkey(string hotKeyID)
        {
            // Ids match the Activated registrations: 1 Ctrl+F12, 2 Esc, 3 F1, 4 F2, 5 F3; any
            // other id falls through and does nothing, and subclasses can override to add cases.
            switch (hotKeyID)
            {
                // Ctrl+F12 is registered but is a no-op here, leaving any action to an override.
                case "1":
                    {
                        return;
                    }
                // Esc and F1 both close through the hiding Close above, so the deferred close
                // applies; Esc is not registered when the runtime type's full name is the MainForm
                // or LoginForm string tested in Activated.
                case "2":
                case "3":
                    {
                        this.Close();
                        return;
                    }
                case "4":
                    {
                        // Only when Sys_UseICCard is 0 does F2 focus the search control and select
                        // all of its card number text; any other value makes F2 do nothing.
                        if (ZENRARENConfig.Sys_UseICCard == 0)
                        {
                            searchMember.Select();
                            searchMember.Focus();
                            this.searchMember.txtCardNumber.SelectAll();
                        }

                        return;
                    }
                case "5":
                    {
                        // F3 opens the member list through the search control found at the last
                        // activation.
                        searchMember.ShowMemberList();

                        return;
                    }
            }
        }
        #endregion


        #region 重写 Dispose 重写 Dispose
        /// <summary>
        /// 重写 Dispose 重写 Dispose
        /// </summary>
        /// <param name="disposing">是否释放资源 bool</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, i.e. on an explicit Dispose
            // rather than finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region InitializeComponent
        /// <summary>
        /// Designer支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormKeyShortcutSkin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 67);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKeyShortcut";
            this.Text = "frmKeyShortcut";
            this.ResumeLayout(false);
        }
        #endregion


        #endregion


    }
}
