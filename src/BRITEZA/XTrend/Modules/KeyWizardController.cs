/*
 * Turns a typed letter or digit into the key wizard popup and relays the item chosen in the wizard
 * as a published event. Show ignores other keys, and keystrokes made while an editable text box,
 * date picker or combo box is active, found by walking down nested active controls. It then reuses
 * or recreates the single KeyWizardView kept in the work item under a fixed key, raises EntryView
 * with the key, and shows or focuses the view. Select routes a KeyWizardItem by its Exchange value
 * to GuideChanged, CommandChanged or SecurityChanged.
 */
namespace BRITEZA.XTrend.Modules
{
    using BRITEZA.RENRILIN.MVC.EventBroker;
    using System;
    using System.Windows.Forms;
    using BRITEZA.RENRILIN.MVC;
    using BRITEZA.XTrend.Common;
    using BRITEZA.XTrend.Data;
    using System.Runtime.CompilerServices;

    public class KeyWizardController : Controller
    {
        /// <summary>
        /// Backing delegates for the published events. Each stays null until a subscriber is added,
        /// so every raise checks it first.
        /// </summary>
        private EventHandler<JEventArgs<char>> entryView;
        private EventHandler<JEventArgs<SecurityData>> securityChanged;
        private EventHandler<JEventArgs<string>> guideChanged;
        private EventHandler<JEventArgs<string>> commandChanged;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/KeyWizard/EntryView", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<char>> EntryView
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                entryView += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                entryView -= value;
            }
        }
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/KeyWizard/SecurityChanged", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<SecurityData>> SecurityChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                securityChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                securityChanged -= value;
            }
        }

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/KeyWizard/GuideChanged", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<string>> GuideChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                guideChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                guideChanged -= value;
            }
        }

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/KeyWizard/CommandChanged", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<string>> CommandChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                commandChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                commandChanged -= value;
            }
        }

        /// <summary>
        /// 显示控件
        /// </summary>
        /// <param name="c">按键的字符</param>
        /// <param name="owner">显示位置</param>
        public void Show(char c, IWin32Window owner)
        {
            // Only letters and digits open the wizard; any other char returns before any lookup.
            if (!char.IsLetterOrDigit(c))//只有字母或数字
            {
                return;
            }
            Control ctrl;
            // Owners that are not a ContainerControl skip the editable-control check, so the
            // wizard opens for them whatever has focus.
            if (owner is ContainerControl)
            {
                ctrl = FindActiveControl(owner as ContainerControl);
                // A read-only text box does not block the wizard, but a writable text box, a date
                // picker or a combo box makes Show return without opening it.
                if ((ctrl is TextBoxBase && !(ctrl as TextBoxBase).ReadOnly) || ctrl is DateTimePicker || ctrl is ComboBox) //判断当前活动控件是否是文本输入溶据子控件
                {
                    return;
                }
            }
            string keyWizardView = "_view_keyWizard";
            // The view is looked up by a fixed key, so one wizard view exists per work item. A
            // disposed view is removed and replaced under the same key.
            KeyWizardView view = this.WorkItem.Items.Get<KeyWizardView>(keyWizardView);
            if (view == null)
            {
                //如果没有KeyWizardView
                view = this.WorkItem.Items.AddNew<KeyWizardView>(keyWizardView);
            }
            else if (view.IsDisposed)
            {
                //如果该控件被移除
                this.WorkItem.Items.Remove(view);
                view = this.WorkItem.Items.AddNew<KeyWizardView>(keyWizardView);
            }

            // EntryView is raised before Show or Focus, so subscribers get the first key before
            // the view is displayed or refocused.
            if (entryView != null)
            {
                entryView(this, new JEventArgs<char>(c));
            }
            if (!view.Visible)
            {
                view.Show(owner);
            }
            else
            {
                view.Focus();
            }
        }
        /// <summary>
        /// Descends through nested ContainerControls along ActiveControl until it reaches a control
        /// that is not a container. For a form whose active control is a user control holding a
        /// focused text box, it returns that text box; a container with nothing active returns
        /// itself.
        /// </summary>
        private Control FindActiveControl(ContainerControl container)
        {
            if (container.ActiveControl != null)
            {
                if (container.ActiveControl is ContainerControl)
                {
                    return FindActiveControl(container.ActiveControl as ContainerControl);
                }
                else
                {
                    return container.ActiveControl;
                }
            }
            else//当前容器中没有控件被选中，则返回容器本身
            {
                return container;
            }
        }

        /// <summary>
        /// Guide and command items pass on only their ID. The two exchange constants each build a
        /// SecurityData from the item's exchange and ID, and any other exchange value is ignored.
        /// </summary>
        public void Select(KeyWizardItem ki)
        {
            switch (ki.Exchange)
            {
                case KeyWizardItem.ExchangeOfGuide:
                    if (guideChanged != null)
                    {
                        guideChanged(this, new JEventArgs<string>(ki.ID));
                    }
                    break;
                case KeyWizardItem.ExchangeOfCommand:
                    if (commandChanged != null)
                    {
                        commandChanged(this, new JEventArgs<string>(ki.ID));
                    }
                    break;
                case Const.ExchangeOfSZA:
                    if(securityChanged!=null)
                    {
                        securityChanged(this,new JEventArgs<SecurityData>(new SecurityData(ki.Exchange,ki.ID)));
                    }
                    break;
                case Const.ExchangeOfSHA:
                    if (securityChanged != null)
                    {
                        securityChanged(this, new JEventArgs<SecurityData>(new SecurityData(ki.Exchange, ki.ID)));
                    }
                    break;
                default:
                    break;
            }
        }

    }
}
