namespace TELSALIA.BillCommon.Models.CustomModel
{
    /// <summary>
    /// The enums are nested, so callers write Enums.BillType and the like. A member without an
    /// explicit number takes the next value counting from 0 in declaration order. Inserting or
    /// reordering members therefore renumbers every later member wherever values are stored or cast
    /// from int, so new members belong at the end. For example, BackUpDataBaseType gives 自动 = 0 and
    /// 手动 = 1, the same mapping BackupnoteManager applies to the BackupType column.
    /// </summary>
    public class Enums
    {
        /// <summary>
        /// 枚举:数据类型
        /// </summary>
        public enum DataBaseType
        {
            /// <summary>
            /// MySQL数据库
            /// </summary>
            MYSQL,
            /// <summary>
            /// SQLServer数据库
            /// </summary>
            SQLServer,
            /// <summary>
            /// Acess数据库
            /// </summary>
            Access,
            /// <summary>
            /// Paradox数据库
            /// </summary>
            Paradox,
            /// <summary>
            /// 其它数据库
            /// </summary>
            OtherTangXin
        }

        /// <summary>
        /// 枚举:数据库备份类型
        /// </summary>
        public enum BackUpDataBaseType
        {
            /// <summary>
            /// 自动备份
            /// </summary>
            自动,
            /// <summary>
            /// 手动备份
            /// </summary>
            手动
        }

        /// <summary>
        /// 通话类型
        /// </summary>
        public enum TELEPHONETRAFFICTYPE_CHINESE
        {
            /// <summary>
            /// 市话
            /// </summary>
            市话,
            /// <summary>
            /// 国内长途
            /// </summary>
            国内长途,
            /// <summary>
            /// 港澳台长途
            /// </summary>
            港澳台长途,
            /// <summary>
            /// 国际长途
            /// </summary>
            国际长途,
            /// <summary>
            /// IP长途
            /// </summary>
            IP长途,
            /// <summary>
            /// 本地声讯台
            /// </summary>
            本地声讯台,
            /// <summary>
            /// 本地拨号上网
            /// </summary>
            本地拨号上网,
            /// <summary>
            /// 其它
            /// </summary>
            其它,
            /// <summary>
            /// 内线
            /// </summary>
            内线,
            /// <summary>
            /// 本地400
            /// </summary>
            本地400,
            /// <summary>
            /// 未知
            /// </summary>
            未知,
            /// <summary>
            /// These undocumented members continue the count after 未知 (10): 本地电话 = 11, 国内长途移动 = 12,
            /// and so on up to 其他 = 17. 其他 and 其它 are separate members with values 17 and 7.
            /// </summary>
            本地电话, 国内长途移动, IP电话, 本地语音通讯, 本地互联网通讯, 本地400800, 其他,
            /// <summary>
            /// IP = 18 through 集团网 = 25. IP, IP长途 (4) and IP电话 (13) are three distinct values, and
            /// parsing a name yields exactly one of them.
            /// </summary>
            IP, 互联网, 共享通话, 内部, 国际, 称际, 网络, 集团网
        }

        /// <summary>
        /// 线路类型
        /// </summary>
        public enum CALLTYPE
        {
            /// <summary>
            /// ALL is 0, so a default-initialised CALLTYPE reads as ALL. LOCALCALLIN is 10.
            /// </summary>
            ALL,
            LOCAL,
            LOCALOTHER,
            GAT,
            IP,
            SIGNAL,
            INTERNATIONAL,
            INTERNAL,
            DIAL,
            INTERIORWIRING,
            LOCALCALLIN
        }


        /// <summary>
        /// 授权模块
        /// </summary>
        public enum AUTHORITYTYPE
        {
            /// <summary>
            /// 管理程序
            /// </summary>
            管理程序 = 3,
            /// <summary>
            /// 计费集成平台
            /// </summary>
            计费集成平台 = 4,
            /// <summary>
            /// 停复机
            /// </summary>
            停复机 = 5,
            /// <summary>
            /// 挂机短信
            /// </summary>
            挂机短信 = 7,
            /// <summary>
            /// 酒店中间件计费输出
            /// </summary>
            酒店中间件计费输出 = 6,
            /// <summary>
            /// 酒店中间件入住退房
            /// </summary>
            酒店中间件入住退房 = 15,
            /// <summary>
            /// 酒店中间件叫醒房态迷你吧
            /// </summary>
            酒店中间件叫醒房态迷你吧 = 16,
            /// <summary>
            /// 酒店中间件语音信箱
            /// </summary>
            酒店中间件语音信箱 = 17,
            /// <summary>
            /// 挂机客户管理
            /// </summary>
            挂机客户管理 = 18,
            /// <summary>
            /// SIP中继录音
            /// </summary>
            SIP中继录音 = 19,
            /// <summary>
            /// 交换机通讯管理系统
            /// </summary>
            交换机通讯管理系统 = 20,
            /// <summary>
            /// 智能外呼
            /// </summary>
            智能外呼 = 21,
            /// <summary>
            /// 智能总机
            /// </summary>
            智能总机 = 22,
            /// <summary>
            /// 账号认证
            /// </summary>
            账号认证 = 23,
            /// <summary>
            /// 组网计费
            /// </summary>
            组网计费 = 24,
            /// <summary>
            /// Explicit numbers make these values independent of member order. 挂机短信 = 7 is declared
            /// before 酒店中间件计费输出 = 6, and 8 to 14 and 25 to 28 are unused. A member added without a
            /// number takes the previous value plus one, e.g. 36 after 话费. default(AUTHORITYTYPE)
            /// is 0, which names no member.
            /// </summary>
            计费 = 29,
            语音识别 = 30,
            AD集成 = 31,
            微信集成 = 32,
            会议室录音 = 33,
            话务台 = 34,
            话费 = 35
        }

        /// <summary>
        /// 账单类型
        /// </summary>
        public enum BillType
        {
            /// <summary>
            /// 公司账单
            /// </summary>
            公司账单,
            /// <summary>
            /// 部门账单
            /// </summary>
            部门账单,
            /// <summary>
            ///个人账单
            /// </summary>
            个人账单
        }

        /// <summary>
        /// 预警类型
        /// </summary>
        public enum WarningType
        {
            /// <summary>
            /// 通话费用预警
            /// </summary>
            通话费用预警,
            /// <summary>
            /// 通讯异常预警
            /// </summary>
            通讯异常预警,
            /// <summary>
            /// 话单异常预警
            /// </summary>
            话单异常预警,
            /// <summary>
            /// 集成异常预警
            /// </summary>
            集成异常预警,
            /// <summary>
            /// 挂机短信预警
            /// </summary>
            挂机短信预警,
            /// <summary>
            /// 电话盗打预警
            /// </summary>
            电话盗打预警
        }

        /// <summary>
        /// 余额计算周期
        /// </summary>
        public enum BalanceCyc
        {
            /// <summary>
            /// 自然月
            /// </summary>
            自然月,
            /// <summary>
            /// 自定义
            /// </summary>
            自定义
        }

        /// <summary>
        /// 计费集成 打印设置 字体样式
        /// </summary>
        public enum PrintFontstyle
        {
            /// <summary>
            /// 居左
            /// </summary>
            居左,
            /// <summary>
            /// 居中
            /// </summary>
            居中,
            /// <summary>
            /// 居右
            /// </summary>
            居右
        }

        /// <summary>
        /// 计费集成 接口类型
        /// </summary>
        public enum ProxyType
        {
            /// <summary>
            /// 代理类型：HTTP
            /// </summary>
            HTTP,
            /// <summary>
            /// Socks类型
            /// </summary>
            SOCKS,
            /// <summary>
            /// 读取浏览器的代理设置
            /// </summary>
            浏览器设置
        }

        /// <summary>
        /// 计费集成 多语言
        /// </summary>
        public enum LanguageTypeENUM
        {
            /// <summary>
            /// 简体中文 = 0 is what an unset field of this type holds.
            /// </summary>
            简体中文,
            繁体中文,
            英文
        }

        /// <summary>
        /// 计费集成 资源日志各模块
        /// </summary>
        public enum JFENUM
        {
            /// <summary>
            /// The module enums share names but not positions. CDR连接 is 0 in all four, but 中继信息 is
            /// 1 here and in GJDXENUM and 2 in JDTXZJJENUM and LYENUM. Convert between them by
            /// name, not by casting the number.
            /// </summary>
            CDR连接,
            中继信息,
            分机信息,
            CDR处理去电号码过滤,
            CDR处理话单过滤,
            组织架构部门信息,
            组织架构员工信息,
            组织架构后付费员工,
            组织架构预付费员工,
            资费参数运营商设置,
            资费参数话费重算,
            话费账单,
            业务预警,
            AD集成,
            微信集成,
            录音集成,
            停复机控制,
            统一分析,
            系统参数管理员信息,
            系统参数打印设置,
            系统参数固话信息库,
            系统参数手机信息库,
            系统参数数据库维护,
            系统参数语言设置,
            查询记录通话记录,
            查询记录默认部门通话记录,
            查询记录未知区域通话记录,
            查询记录通话费用预警记录,
            查询记录接收异常预警记录,
            查询记录系统资源占用记录,
            查询记录操作记录,
            报表统计员工话务数量统计,
            报表统计员工话务时长统计,
            报表统计员工话务费用统计,
            报表统计员工话务时段统计,
            报表统计员工话务排行,
            报表统计员工单通话务时长统计,
            报表统计员工单通话务费用统计,
            报表统计部门话务数量统计,
            报表统计部门话务时长统计,
            报表统计部门话务费用统计,
            报表统计部门话务时段统计,
            报表统计部门话务排行,
            报表统计部门单通话务时长统计,
            报表统计部门单通话务费用统计,
            报表统计话务类型环比统计,
            报表统计话务类型同比统计,
            报表统计去电号码话务统计,
            报表统计来电号码话务统计,
            报表统计区域话务统计,
            随身密码话务统计
        }
        /// <summary>
        /// 酒店通讯中间件 资源日志各模块
        /// </summary>
        public enum JDTXZJJENUM
        {
            /// <summary>
            /// PMSI连接 at 1 shifts every later member one place relative to JFENUM. The
            /// operation-log member here is 查询记录系操作记录, not JFENUM's 查询记录操作记录, so a name-based
            /// conversion does not match it.
            /// </summary>
            CDR连接,
            PMSI连接,
            中继信息,
            分机信息,
            CDR处理去电号码过滤,
            CDR处理话单过滤,
            通讯连接网关,
            接口参数网关,
            通讯连接酒管,
            接口参数酒管,
            组织架构部门信息,
            组织架构员工信息,
            资费参数运营商设置,
            资费参数话费重算,
            业务参数,
            系统参数管理员信息,
            系统参数打印设置,
            系统参数固话信息库,
            系统参数手机信息库,
            系统参数数据库维护,
            系统参数语言设置,
            查询记录通话记录,
            查询记录系统资源占用记录,
            查询记录系操作记录,
            报表统计员工话务数量统计,
            报表统计员工话务时长统计,
            报表统计员工话务费用统计,
            报表统计员工话务时段统计,
            报表统计员工话务排行,
            报表统计员工单通话务时长统计,
            报表统计员工单通话务费用统计,
            报表统计部门话务数量统计,
            报表统计部门话务时长统计,
            报表统计部门话务费用统计,
            报表统计部门话务时段统计,
            报表统计部门话务排行,
            报表统计部门单通话务时长统计,
            报表统计部门单通话务费用统计,
            报表统计话务类型环比统计,
            报表统计话务类型同比统计,
            报表统计去电号码话务统计,
            报表统计来电号码话务统计,
            报表统计区域话务统计,
            随身密码话务统计
        }
        /// <summary>
        /// 挂机短信 资源日志各模块
        /// </summary>
        public enum GJDXENUM
        {
            /// <summary>
            /// There are 16 members, 0 to 15. 业务预警 is 7 here against 12 in JFENUM.
            /// </summary>
            CDR连接,
            中继信息,
            分机信息,
            通讯连接,
            短信模板,
            组织架构部门信息,
            组织架构员工信息,
            业务预警,
            系统参数管理员信息,
            系统参数打印设置,
            系统参数固话信息库,
            系统参数手机信息库,
            系统参数数据库维护,
            系统参数语言设置,
            查询记录发送记录,
            查询记录预警记录
        }

        /// <summary>
        /// 存储：业务内容
        /// </summary>
        public enum MainTypeENUM
        {
            /// <summary>
            /// By doc comment, each value pairs with a module enum: 酒店通讯中间件 (0) with JDTXZJJENUM,
            /// 录音 (1) with LYENUM, 计费 (2) with JFENUM and 挂机短信 (3) with GJDXENUM.
            /// </summary>
            酒店通讯中间件,
            录音,
            计费,
            挂机短信
        }

        /// <summary>
        /// 存储：数据接口中的发送和接收资源使用参数记录
        /// </summary>
        public enum UpDownType
        {
            /// <summary>
            /// UP = 0 and Down = 1. The three aliases below add no values, so UP, Up and Prev
            /// compare equal and Next equals Down. Where names share a value, ToString may print
            /// any of them, so 0 can appear as UP, Up or Prev. Enum.GetValues lists 0 three times
            /// and 1 twice.
            /// </summary>
            UP,
            Down,
            Up = UP,
            Prev = UP,
            Next = Down
        }

        /// <summary>
        /// 录音 资源日志各模块
        /// </summary>
        public enum LYENUM
        {
            /// <summary>
            /// 系统参数敏感词信息库 (42) and 业务预警 (43) come last, so 业务预警 is 43 here against 12 in JFENUM.
            /// </summary>
            CDR连接,
            通讯连接语音交换机,
            中继信息,
            分机信息,
            CDR处理去电号码过滤,
            CDR处理话单过滤,
            通讯连接网关,
            接口参数,
            存储参数,
            监控参数,
            加密参数,
            组织架构部门信息,
            组织架构员工信息,
            系统参数管理员信息,
            系统参数打印设置,
            系统参数固话信息库,
            系统参数手机信息库,
            系统参数数据库维护,
            系统参数语言设置,
            查询录音通话记录,
            查询记录通话记录,
            查询记录系统资源占用记录,
            查询记录系操作记录,
            报表统计员工话务数量统计,
            报表统计员工话务时长统计,
            报表统计员工话务费用统计,
            报表统计员工话务时段统计,
            报表统计员工话务排行,
            报表统计员工单通话务时长统计,
            报表统计员工单通话务费用统计,
            报表统计部门话务数量统计,
            报表统计部门话务时长统计,
            报表统计部门话务费用统计,
            报表统计部门话务时段统计,
            报表统计部门话务排行,
            报表统计部门单通话务时长统计,
            报表统计部门单通话务费用统计,
            报表统计话务类型环比统计,
            报表统计话务类型同比统计,
            报表统计去电号码话务统计,
            报表统计来电号码话务统计,
            报表统计区域话务统计,
            系统参数敏感词信息库,
            业务预警
        }

        /// <summary>
        /// 是否有效
        /// </summary>
        public enum IsEnable
        {
            /// <summary>
            /// 否 = 0 and 是 = 1, so a 0/1 int flag casts straight to this enum. Other ints also cast
            /// without error but name no member.
            /// </summary>
            否,
            是
        }

        /// <summary>
        /// 操作是否成功
        /// </summary>
        public enum IsSuccess
        {
            /// <summary>
            /// This has the same 0/1 layout as IsEnable but is a distinct type, so converting
            /// between the two needs a cast.
            /// </summary>
            否,
            是
        }

        /// <summary>
        /// 数据库操作语句类型
        /// </summary>
        public enum DataBaseOperate
        {
            备份数据库,
            恢复数据库
        }
    }


}
