using Advance.PanelView;
using System;


namespace Advance.Data
{
    /// <summary>
    /// One connector line in the mapping editor: the source button, its target, its drawing points
    /// and display flags. The setters only store values; nothing here redraws or validates.
    /// </summary>
    public class S_ButtonLine
    {


        /// <summary>
        /// 连接到的按键类型
        /// </summary>
        private S_Const.S_ButtonKeyType mapping;

        /// <summary>
        /// ButtonLine 类型 摇杆  扳机 左 右  12 * 16
        /// </summary>
        private S_Const.S_ButtonKeyType type;

        /// <summary>
        /// ButtonLine  类型    lb rb....
        /// </summary>
        private S_ButtonLineButton button_type;

        /// <summary>
        /// 映射到的按键
        /// </summary>
        private S_ButtonLineButton button_mapping;

        /// <summary>
        /// 激活闪烁
        /// </summary>
        private Boolean isActivity;

        private Boolean isHighlight;
        /// <summary>
        /// 确认某次按键是否是 DefineMapping用的按键
        /// 为什么要添加这个标志呢因为本来program只是用于鉴别右摇杆按键的 
        /// 与此同时DefineMapping按键用的也是右摇杆按键 其他的strick bumper trig button 按键和
        /// program的参数是一样的 这样会产生冲突 所以为了使DefineMapping兼容这种凌驾 增加了这样一个标志位用于确认一次
        /// 按键动作 是否是DefineMapping发送的
        /// </summary>
        public Boolean isDefineMappingKey;
        /// <summary>
        /// 连线的点 start
        /// </summary>
        private System.Drawing.Point point1;


        /// <summary>
        /// 连线的点 arc point
        /// </summary>

        private System.Drawing.Point point2;


        /// <summary>
        /// 连线的点  arc mid point
        /// </summary>

        private System.Drawing.Point point3;

        /// <summary>
        /// 连线的点  Elastic(弹性) point  
        /// </summary>
        private System.Drawing.Point point4;


        /// <summary>
        /// 连线的点  Elastic(弹性) mid point
        /// </summary>
        private System.Drawing.Point point5;

        /// <summary>
        /// 按下的按键按键中心点 准备为键盘调整灯光使用
        /// </summary>
        private System.Drawing.Point keyButtonPoint;

        /// <summary>
        /// keyBoardUI 按键方向
        /// </summary>
        private S_ButtonLineButtonDirection ButtonDirection;


        private DirectionView directionView;


        /// <summary>
        /// 按键按下的方向
        /// </summary>
        public enum S_ButtonLineButtonDirection
        {

             /// <summary>
             /// The values are implicit, left 0 through bottom 3. Reordering changes them for any
             /// code that casts or stores them. An unset field reads as left.
             /// </summary>
             left,
            right ,
             top,
            bottom,


        }




        /// <summary>
        /// Type and Mapping share one enum. Type is this line's own key kind, and Mapping is the
        /// kind it connects to.
        /// </summary>
        public S_Const.S_ButtonKeyType Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        public bool IsActivity
        {
            get
            {
                return isActivity;
            }

            set
            {
                isActivity = value;
            }
        }

        /// <summary>
        /// Point is a struct, so each getter returns a copy. Point1.X = 5 does not compile; assign
        /// a whole new Point instead. The same applies to the other points.
        /// </summary>
        public System.Drawing.Point Point1
        {
            get
            {
                return point1;
            }

            set
            {
                point1 = value;
            }
        }

        public System.Drawing.Point Point2
        {
            get
            {
                return point2;
            }

            set
            {
                point2 = value;
            }
        }

        public System.Drawing.Point Point3
        {
            get
            {
                return point3;
            }

            set
            {
                point3 = value;
            }
        }

        public System.Drawing.Point Point4
        {
            get
            {
                return point4;
            }

            set
            {
                point4 = value;
            }
        }

        public System.Drawing.Point Point5
        {
            get
            {
                return point5;
            }

            set
            {
                point5 = value;
            }
        }
        /// <summary>
        /// 映射按键类型
        /// </summary>
        public S_Const.S_ButtonKeyType Mapping
        {
            get
            {
                return mapping;
            }

            set
            {
                mapping = value;
            }
        }

        public System.Drawing.Point KeyButtonPoint
        {
            get
            {
                return keyButtonPoint;
            }

            set
            {
                keyButtonPoint = value;
            }
        }

        /// <summary>
        /// Exposes the private field ButtonDirection.
        /// </summary>
        public S_ButtonLineButtonDirection ButtonDirection1
        {
            get
            {
                return ButtonDirection;
            }

            set
            {
                ButtonDirection = value;
            }
        }

        public S_ButtonLineButton Button_type
        {
            get
            {
                return button_type;
            }

            set
            {
                button_type = value;
            }
        }

        public S_ButtonLineButton Button_mapping
        {
            get
            {
                return button_mapping;
            }

            set
            {
                button_mapping = value;
            }
        }

        /// <summary>
        /// Holds a reference only. It is null until assigned.
        /// </summary>
        public DirectionView DirectionView
        {
            get
            {
                return directionView;
            }

            set
            {
                directionView = value;
            }
        }

        /// <summary>
        /// Set separately from IsActivity. Both start false.
        /// </summary>
        public bool IsHighlight
        {
            get
            {
                return isHighlight;
            }

            set
            {
                isHighlight = value;
            }
        }
    }
}
