using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace BRITEZA.XTrend.Common
{
    /// <summary>
    /// 目标类型
    /// </summary>
    public enum TargetType
    {
        View,
        Command,
        MVView,
        DialogView,
        MainView,
        Combine,
        CombineInfo,
        InstanceFromCode,
        Instance,
        UserControl,
        Module,
        Main,
        Internal,
        Change,
        Game,
        F10,
        VIEW = View,
        // 导航节点的“执行”与“统计”目标：分别即命令与视图。
        Doing = Command,
        Statistics = View,
        // 页面内的视图（投资机会的各栏）：按视图显示在指定的工作区中。
        Item = View,
        Assembly = View,
        今日行情
    }

    /// <summary>
    /// 视图入口的目标：ID 为视图的类型全名（或命令名），参数以视图的属性名命名，
    /// Affect 把参数写入目标视图的同名属性。
    /// </summary>
    [Serializable]
    public class Target
    {
        private string id = string.Empty;
        private TargetType type = TargetType.View;
        private List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>();

        public Target()
        {
        }

        /// <summary>
        /// 以类型全名建立的目标为主工作区视图（MVView）。
        /// </summary>
        public Target(string id)
        {
            this.id = id;
            this.type = TargetType.MVView;
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public TargetType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// 加入参数；同名参数只保留最后一次的值，写入视图时按加入的先后次序。
        /// </summary>
        public void AddParameter(string name, string value)
        {
            int i = parameters.FindIndex(p => p.Key == name);
            if (i >= 0)
            {
                parameters[i] = new KeyValuePair<string, string>(name, value);
            }
            else
            {
                parameters.Add(new KeyValuePair<string, string>(name, value));
            }
        }

        /// <summary>
        /// 参数值；没有此参数时为 null。
        /// </summary>
        public string GetPropertyValue(string name)
        {
            int i = parameters.FindIndex(p => p.Key == name);
            return i >= 0 ? parameters[i].Value : null;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(id);
        }

        /// <summary>
        /// 目标是否为此视图（ID 等于视图的类型全名）；是则把参数写入视图的同名可写属性
        /// （非字符串属性按其类型转换），视图没有的参数忽略。
        /// </summary>
        public bool Affect(object view)
        {
            if (view == null || IsEmpty() || view.GetType().FullName != id)
            {
                return false;
            }
            foreach (KeyValuePair<string, string> p in parameters)
            {
                PropertyInfo pi = view.GetType().GetProperty(p.Key, BindingFlags.Instance | BindingFlags.Public);
                if (pi == null || !pi.CanWrite)
                {
                    continue;
                }
                object value = p.Value;
                if (pi.PropertyType != typeof(string) && p.Value != null)
                {
                    value = TypeDescriptor.GetConverter(pi.PropertyType).ConvertFromInvariantString(p.Value);
                }
                pi.SetValue(view, value, null);
            }
            return true;
        }

        public override string ToString()
        {
            return id;
        }
    }

    /// <summary>
    /// 标明可由 Target 参数设置的视图属性，Caption 为其中文说明。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class TargetParameterAttribute : Attribute
    {
        private string caption;

        public TargetParameterAttribute(string caption)
        {
            this.caption = caption;
        }

        public string Caption
        {
            get { return caption; }
        }
    }

    /// <summary>
    /// 组合视图的中文说明。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class CombineInfoAttribute : Attribute
    {
        private string description;

        public CombineInfoAttribute(string description)
        {
            this.description = description;
        }

        public string Description
        {
            get { return description; }
        }
    }
}
