/*
 * Wraps a Types.User record so a data grid can show and edit it. The constructor picks a format
 * from the record's system protocol and store, and builds a history grid from the record's own
 * history. GetColors gives per-column text colors, and Choose maps a column name to a sort
 * comparison. setID parses a new ID with the format and either switches Bind to the user already
 * stored under that ID or moves Bind to the new key in the shared Bind.System.Users table.
 */
using System;
using System.Collections.Generic;
using Types;
using Extensions;

namespace Format
{
    public class User
    {
        Types.User bind;
        bool grid;
        IFormat format;
        Grid history;
        bool locked;

        /// <summary>
        /// 获取绑定对象
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public Types.User Bind { get => bind; set => bind = value; }
        // 控件改写
        protected bool Grid { get => grid; set => grid = value; }
        // 读取格式
        protected IFormat Format { get => format; set => format = value; }
        // 管理列表
        [global::System.ComponentModel.Browsable(false)] public Grid uiHistory { get => history; private set => history = value; }

        /// <summary>
        /// 格式构造
        /// </summary>
        /// <param name="Bind">绑定对象类型</param>
        /// <param name="Grid">历记录表控件</param>
        /// <param name="Locked">禁止更新表</param>
        public User(Types.User Bind, bool Grid, bool Locked)
        {
            this.Bind = Bind;
            this.Grid = Grid;
            this.locked = Locked;
            // setID depends on this: it parses IDs with Format, so Format must be set before any
            // ID edit.
            this.Format = Factory.Format(Bind.System.Protocol, Bind.System.Store);
            this.uiHistory = new GridHistory(Bind.uiHistory);
        }
        /// <summary>
        /// 获取颜色
        /// </summary>
        public bool GetColors(string column, out int fore, out int back)
        {
            // Both colors start from the theme, and only the foreground is then changed for the
            // column.
            fore = Bind.System.Store.Theme.DataFore;
            back = Bind.System.Store.Theme.DataBack;
            if ((column == "Group"))
            {
                if ((Bind.Group != null))
                {
                    fore = Bind.Group.Color;
                }
            }
            else if ((column == "Regroup"))
            {
                if ((Bind.Regroup != null))
                {
                    fore = Bind.Regroup.Color;
                }
            }
            else
            {
                fore = Bind.Color;
            }
            // This keeps text visible. For example, if the user's Color equals DataBack, fore
            // falls back to DataFore.
            if ((fore == back))
            {
                fore = Bind.System.Store.Theme.DataFore;
            }
            // The result is always true, so callers get no signal from it.
            return true;
        }

        /// <summary>
        /// 筛选选择
        /// </summary>
        public static Comparison<Types.User> Choose(string column)
        {
            switch ((column))
            {
                case "ID":
                    {
                        return (Types.User.Compare);
                    }
                case "First":
                    {
                        return (Types.User.CompareFirst);
                    }
                case "Last":
                    {
                        return (Types.User.CompareLast);
                    }
                case "Use":
                    {
                        return (Types.User.CompareUse);
                    }
                case "Rank":
                    {
                        return (Types.User.CompareRank);
                    }
                case "Hits":
                    {
                        return (Types.User.CompareHits);
                    }
                case "Color":
                    {
                        return (Types.User.CompareColor);
                    }
                case "Label":
                    {
                        return (Types.User.CompareLabel);
                    }
                case "Group":
                    {
                        return (Types.User.CompareGroup);
                    }
                case "Tag":
                    {
                        return (Types.User.CompareTag);
                    }
            }
            // A null or unknown column name falls back to sorting by ID.
            return (Types.User.Compare);
        }

        #region 特性对象
        /// <summary>
        /// 设置ID
        /// </summary>
        protected void setID(string value)
        {
            // 现有
            Types.User Saved = default(Types.User);
            // 现有索引
            uint ID = default(uint);

            // When locked, ID edits are ignored.
            if ((locked))
            {
                return;
            }
            // 校验ID
            if ((!Format.User(value, out ID)))
            {
                // Text that the format cannot parse leaves Bind and the table unchanged.
                return;
            }
            else if ((ID == Bind.ID))
            {
                // Re-entering the current ID is a no-op, so no change event fires.
                return;
            }

            // 早期绑定
            if ((Bind.System.Users.Keys.Contains(ID)))
            {
                // If the ID is already taken, nothing is re-keyed. Changed is raised with the
                // existing user, the current binding is removed, and Bind then points at the
                // stored user.
                Saved = Bind.System.Users[ID];
                Bind.Changed.Invoke(Saved, nameof(Saved));
                Bind.Remove(nameof(Bind));
                Bind = Saved;
                return;
            }

            // 释放早期
            Bind.System.Users.Remove(Bind.ID, Bind);

            // 注册早期
            Bind.ID = ID;
            // The old entry is removed before Bind.ID changes, because the removal uses the old
            // key. For example, moving from ID 5 to a free ID 9 drops key 5, stores Bind under key
            // 9 and then reports the change.
            Bind.System.Users[Bind.ID] = Bind;
            Bind.fireChanged("ID");
        }
        #endregion
    }
}
