namespace MAKESEALV6Lib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    //
    // Summary:
    //     设置输出接口属性集
    [ComSourceInterfaces("MAKESEALV6Lib._DMakeSealV6Events\0\0")]
    [Guid("3F1A0364-AD32-4E2F-B550-14B878E2ECB1")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public class MakeSealV6Class : _DMakeSealV6, MakeSealV6, _DMakeSealV6Events_Event {
        //
        // Summary:
        //     制章启动
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern int NewSealStart();

        //
        // Summary:
        //     制章结束
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern int NewSealEnd();

        //
        // Summary:
        //     获得下一印章对象
        //
        // Parameters:
        //   dwPreID:
        //     当前印章ID
        //
        // Returns:
        //     -1为没有下一印章, 其它为印章ID
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern int GetNextSeal(int dwPreID);

        //
        // Summary:
        //     选择印章对象
        //
        // Parameters:
        //   dwID:
        //     当前印章ID
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        public virtual extern int SelectSeal(int dwID);

        //
        // Summary:
        //     生成印章图片
        //
        // Parameters:
        //   strBmpSavePath:
        //     印章图片保存路径
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        public virtual extern int GetSealBmp([MarshalAs(UnmanagedType.BStr)] string strBmpSavePath);

        //
        // Summary:
        //     增加控制证书
        //
        // Parameters:
        //   lCertFrom:
        //     从证书中还是从客户端其它地方获取
        //
        //   strCertPath:
        //     证书名称（全路径）
        //
        //   lCtrlCertFlag:
        //     证书控制选项
        //
        //   shPrnCopys:
        //     盖章限制份数
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        public virtual extern int AddCtrlCert(int lCertFrom, [MarshalAs(UnmanagedType.BStr)] string strCertPath, int lCtrlCertFlag, short shPrnCopys);

        //
        // Summary:
        //     循环获取控制证书
        //
        // Parameters:
        //   dwPreID:
        //     当前控制证书ID（从-1开始）
        //
        // Returns:
        //     控制证书ID =-1-结束
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        public virtual extern int GetNextCtrlCert(int dwPreID);

        //
        // Summary:
        //     根据控制证书ID获取控制证书
        //
        // Parameters:
        //   dwID:
        //     控制证书ID
        //
        //   strCertSavePath:
        //     赋值输出证书路径
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        public virtual extern int GetCtrlCert(int dwID, [MarshalAs(UnmanagedType.BStr)] string strCertSavePath);

        //
        // Summary:
        //     根据控制证书ID获取选项
        //
        // Parameters:
        //   dwID:
        //     控制证书ID
        //
        // Returns:
        //     > 0时为选项标志
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern int GetCtrlCertFlag(int dwID);

        //
        // Summary:
        //     根据控制证书ID获取限制盖章份数制章份数
        //
        // Parameters:
        //   dwID:
        //     控制证书ID
        //
        // Returns:
        //     > 0时为限制盖章份数 -1表示不限制
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        public virtual extern short GetCtrlCertCopys(int dwID);

        /// <summary>
        /// 增加控制用户
        /// </summary>
        /// <param name="shUserType">控制用户类型1-公共控制用户 -1客户端控制用户</param>
        /// <param name="lServerID">服务器端控制用户对应的ID</param>
        /// <param name="strUserID">用户ID</param>
        /// <param name="strUserName">用户姓名</param>
        /// <param name="strUserComp">用户所在公司</param>
        /// <param name="strUserDesc">用户所在岗位</param>
        /// <param name="strUserPos">用户所在职务</param>
        /// <param name="lCtrlUserFlag">控制选项</param>
        /// <param name="shPrnCopys">盖章限制份数</param>
        /// <returns>MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息</returns>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        public virtual extern int AddCtrlUser(short shUserType, int lServerID, [MarshalAs(UnmanagedType.BStr)] string strUserID, [MarshalAs(UnmanagedType.BStr)] string strUserName, [MarshalAs(UnmanagedType.BStr)] string strUserComp, [MarshalAs(UnmanagedType.BStr)] string strUserDesc, [MarshalAs(UnmanagedType.BStr)] string strUserPos, int lCtrlUserFlag, short shPrnCopys);

        /// <summary>
        /// 循环获取控制用户
        /// </summary>
        /// <param name="dwPreID">当前控制用户ID（从-1开始）</param>
        /// <returns>控制用户ID =-1-结束</returns>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern int GetNextCtrlUser(int dwPreID);

        /// <summary>
        /// 根据控制用户ID获取控制用户编号
        /// </summary>
        /// <param name="dwID">控制用户ID</param>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCtrlUserID(int dwID);

        /// <summary>
        /// 根据控制用户ID获取控制用户姓名
        /// </summary>
        /// <param name="dwID">控制用户ID</param>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCtrlUserName(int dwID);

        /// <summary>
        /// 根据控制用户ID获取控制用户类型
        /// </summary>
        /// <param name="dwID">控制用户ID</param>
        /// <returns> 1-公共控制用户 -1客户端控制用户</returns>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern short GetCtrlUserType(int dwID);

        /// <summary>
        /// 根据控制用户ID获取控制选项
        /// </summary>
        /// <param name="dwID">控制用户ID</param>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(49)]
        public virtual extern int GetCtrlUserFlag(int dwID);

        /// <summary>
        /// 根据控制用户ID获取限制盖章份数制章份数
        /// </summary>
        /// <param name="dwID">控制用户ID</param>
        /// <returns>限制盖章份数制章份数 -1表示不限制</returns>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern short GetCtrlUserCopys(int dwID);

        /// <summary>
        /// 增加控制部门
        /// </summary>
        /// <param name="strDeptName">部门名称</param>
        /// <param name="lCtrlDeptFlag">控制选项</param>
        /// <param name="shPrnCopys">盖章限制份数</param>
        /// <returns> MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息</returns>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(51)]
        public virtual extern int AddCtrlDept([MarshalAs(UnmanagedType.BStr)] string strDeptName, int lCtrlDeptFlag, short shPrnCopys);

        /// <summary>
        /// 循环获取控制部门
        /// </summary>
        /// <param name="dwPreID">当前控制部门ID（从-1开始）</param>
        /// <returns>控制部门ID =-1-结束</returns>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(52)]
        public virtual extern int GetNextCtrlDept(int dwPreID);

        /// <summary>
        /// 根据控制部门ID获取部门名称
        /// </summary>
        /// <param name="dwID">控制部门ID</param>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCtrlDeptName(int dwID);

        /// <summary>
        /// 根据控制部门ID获取控制选项
        /// </summary>
        /// <param name="dwID">控制部门ID</param>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(54)]
        public virtual extern int GetCtrlDeptFlag(int dwID);

        /// <summary>
        /// 根据控制部门ID获取限制盖章份数制章份数
        /// </summary>
        /// <param name="dwID">控制部门ID</param>
        /// <returns>限制盖章份数制章份数 -1表示不限制</returns>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(55)]
        public virtual extern short GetCtrlDeptCopys(int dwID);

        //
        // Summary:
        //     参数设置显示对话框
        //
        // Parameters:
        //   lDialogType:
        //     0-参数设置对话框 1-服务器配置对话框
        //
        //   lShowFlag:
        //     选择项参数
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(56)]
        public virtual extern int ShowDialog(int lDialogType, int lShowFlag);

        //
        // Summary:
        //     读取印章
        //
        // Parameters:
        //   lLoadFrom:
        //     0 : 文件; 1 : 网络连接 2 : 印章卡
        //
        //   strSealPath:
        //     存放E章密钥卡的路径:如果LoadFrom是网络连接，这里的文件名应该是URL形式
        //
        //   lSealLocateID:
        //     印章位置编号 0为当前文档内有效，1,2,3为版面相关，>100为用户自定义
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(57)]
        public virtual extern int LoadSeal(int lLoadFrom, [MarshalAs(UnmanagedType.BStr)] string strSealPath, int lSealLocateID);

        //
        // Summary:
        //     保存印章
        //
        // Parameters:
        //   lSaveTo:
        //     0 : 文件; 1 : 网络连接
        //
        //   strSealPath:
        //     文件目录
        //
        //   lSealLocateID:
        //     印章位置编号 0为当前文档内有效，1,2,3为版面相关，>100为用户自定义
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(58)]
        public virtual extern int SaveSeal(int lSaveTo, [MarshalAs(UnmanagedType.BStr)] string strSealPath, int lSealLocateID);

        //
        // Summary:
        //     加载制章数据
        //
        // Parameters:
        //   pData:
        //     制章数据Base64结果串
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(59)]
        public virtual extern int LoadData([MarshalAs(UnmanagedType.BStr)] string pData);

        //
        // Summary:
        //     保存制章数据
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(60)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveData();

        //
        // Summary:
        //     保存当前选择的印章制章数据
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(61)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveCurrSealData();

        //
        // Summary:
        //     从私钥中获取公钥ID
        //
        // Parameters:
        //   strPIN:
        //     私钥密码
        //
        // Returns:
        //     公钥ID
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(62)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetKeyID([MarshalAs(UnmanagedType.BStr)] string strPIN);

        //
        // Summary:
        //     获取服务器随机数(长度暂时为8)
        //
        // Parameters:
        //   strInit:
        //     不用
        //
        //   lLen:
        //     随机数长度
        //
        // Returns:
        //     随机数字符串
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(63)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetRam([MarshalAs(UnmanagedType.BStr)] string strInit, int lLen);

        //
        // Summary:
        //     修改私钥密码
        //
        // Parameters:
        //   strOldPIN:
        //     原用户PIN
        //
        //   strNewPIN:
        //     新用户PIN
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(64)]
        public virtual extern short KeyChangePwd([MarshalAs(UnmanagedType.BStr)] string strOldPIN, [MarshalAs(UnmanagedType.BStr)] string strNewPIN);

        //
        // Summary:
        //     初始化包括印章卡的硬件登录功能
        //
        // Parameters:
        //   strCSPName:
        //     CSP名称 : 默认的是:中国金融认证中心CFCA RSA CSP V1.0:个人文件证书CSP
        //
        //   strPIN:
        //     登录印章卡PIN
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(65)]
        public virtual extern int CertGetInfo([MarshalAs(UnmanagedType.BStr)] string strCSPName, [MarshalAs(UnmanagedType.BStr)] string strPIN);

        //
        // Summary:
        //     密钥初始化
        //
        // Parameters:
        //   lType:
        //     =0时刷新设备取证书,=1时输入PIN码取证书,=2时刷新设备，取证书重新加载
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(66)]
        public virtual extern int KeyInit(int lType);

        //
        // Summary:
        //     通过菜单选择背景图
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(67)]
        public virtual extern int SelectBmpFile();

        //
        // Summary:
        //     获取签章序列中的印章的加密共用部分BASE64结果串，存储在数据库中
        //
        // Returns:
        //     非空时为BASE64字符串
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(68)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetEncBmp();

        //
        // Summary:
        //     设置印章的加密共用部分
        //
        // Parameters:
        //   pcEncBmp:
        //     从数据库读取的加密共用部分
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(69)]
        public virtual extern int SetEncBmp([MarshalAs(UnmanagedType.BStr)] string pcEncBmp);

        //
        // Summary:
        //     取当前驱动器的MAC地址
        //
        // Returns:
        //     为空的字符串时代表获取失败
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(70)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetMacAddr();

        //
        // Summary:
        //     获取IP地址
        //
        // Returns:
        //     为空的字符串时代表获取失败
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(71)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetIPAddr();

        //
        // Summary:
        //     从用户印章卡中取证书
        //
        // Returns:
        //     MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(72)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCardCert();

        //
        // Summary:
        //     删除本地制定的文件
        //
        // Parameters:
        //   strFilePathName:
        //     文件名（全路径名）
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(73)]
        public virtual extern int DelLocalFile([MarshalAs(UnmanagedType.BStr)] string strFilePathName);

        //
        // Summary:
        //     获取控件拷贝到的本地目录名
        //
        // Returns:
        //     获取控件拷贝到的本地目录名以"\"结尾
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(74)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTempFilePath();

        //
        // Summary:
        //     从用户印章卡中取印章当前印模的证书
        //
        // Returns:
        //     空串为取证书失败,否则成功
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(75)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSignCert(short lType);

        //
        // Summary:
        //     清空当前签章：签章序列、多文件签章、控制数组
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(76)]
        public virtual extern void ResetContent();

        //
        // Summary:
        //     按印章序列ID删除印章
        //
        // Parameters:
        //   nID:
        //     印章序列ID
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(77)]
        public virtual extern int DelSeal(int nID);

        //
        // Summary:
        //     Ukey登录
        //
        // Parameters:
        //   lpszPin:
        //     密码
        //
        // Returns:
        //     === 0 成功 === -1 登录次数已用完 == 1 失败 == 2 该usbkey没有被初始化 == 3 当前应用程序没有外置usbkey设备
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(78)]
        public virtual extern int CardLogin([MarshalAs(UnmanagedType.BStr)] string lpszPin);

        //
        // Summary:
        //     设置防伪位图文件路径
        //
        // Parameters:
        //   strFangWeiBmp:
        //     文件全路径
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(79)]
        public virtual extern int SetFangWeiBmpPath([MarshalAs(UnmanagedType.BStr)] string strFangWeiBmp);

        //
        // Summary:
        //     取防伪位图文件路径
        //
        // Returns:
        //     防伪位图文件路径 为空时取失败
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(80)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFangWeiBmpPath();

        //
        // Summary:
        //     显示系统证书对话框
        //
        // Parameters:
        //   pcCertData:
        //     原始Base64格式证书
        //
        //   lUseShell:
        //     =0时直接调用系统API，否则调用ShellExec
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(81)]
        public virtual extern int ShowCertDlg([MarshalAs(UnmanagedType.BStr)] string pcCertData, int lUseShell);

        //
        // Summary:
        //     保存证书到本地文件
        //
        // Parameters:
        //   pcCert:
        //     原始Base64格式证书
        //
        //   pcSavePath:
        //     保存路径
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(82)]
        public virtual extern int SaveCertToFile([MarshalAs(UnmanagedType.BStr)] string pcCert, [MarshalAs(UnmanagedType.BStr)] string pcSavePath);

        //
        // Summary:
        //     将印章加到签章序列的最后
        //
        // Parameters:
        //   pData:
        //     制章数据Base64结果串
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功， 否则返回印章列表的长度
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83)]
        public virtual extern int AddSealData([MarshalAs(UnmanagedType.BStr)] string pData);

        //
        // Summary:
        //     获取打印机列表（不同打印机之间用|分隔）
        //
        // Returns:
        //     打印机列表
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(84)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPrinterList();

        //
        // Summary:
        //     从印章证书中取DN域
        //
        // Parameters:
        //   lFromCard:
        //     =0从印章中 =1从印章卡中取
        //
        // Returns:
        //     印章证书中的DN域
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(85)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSubjectNameEx(int lFromCard);

        //
        // Summary:
        //     从印章证书中取序列号
        //
        // Parameters:
        //   lFromCard:
        //     =0从印章中 =1从印章卡中取
        //
        // Returns:
        //     印章证书中的序列号
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(86)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSerialNumberEx(int lFromCard);

        //
        // Summary:
        //     从印章证书中取签发者
        //
        // Parameters:
        //   lFromCard:
        //     =0从印章中 =1从印章卡中取
        //
        // Returns:
        //     印章证书中的DN域
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(87)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetIssuerNameEx(int lFromCard);

        //
        // Summary:
        //     获取PFX中的印章证书数据
        //
        // Parameters:
        //   pcPfxPath:
        //     印章证书
        //
        //   pcPin:
        //     PFX的使用密码
        //
        // Returns:
        //     印章证书数据
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(88)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetInfoFromPfx([MarshalAs(UnmanagedType.BStr)] string pcPfxPath, [MarshalAs(UnmanagedType.BStr)] string pcPin);

        //
        // Summary:
        //     证书签名数据
        //
        // Parameters:
        //   strOriData:
        //     原文
        //
        //   strPIN:
        //     使用的Ukey
        //
        //   lEx:
        //     扩展参数
        //
        // Returns:
        //     签名值（Base64编码）
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(89)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CertSignData([MarshalAs(UnmanagedType.BStr)] string strOriData, [MarshalAs(UnmanagedType.BStr)] string strPIN, int lEx);

        //
        // Summary:
        //     获取被认证方证书DN域
        //
        // Returns:
        //     证书的DN域
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(90)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCertDN();

        //
        // Summary:
        //     获取印章证书的预览图
        //
        // Returns:
        //     预览图数据
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(91)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPreviewImg(int lMode);

        //
        // Summary:
        //     按数据来源取证书被认证方证书DN域
        //
        // Parameters:
        //   lFromCard:
        //     数据源：接口来源、印章、印章卡
        //
        // Returns:
        //     证书的认证方DN域
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(92)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCertDNEx(int lFromCard);

        //
        // Summary:
        //     原文验签（按结构化的数据来验）
        //
        // Parameters:
        //   strOriData:
        //     原始数据
        //
        //   strCertData:
        //     印模证书（PEM格式）
        //
        //   lFlag:
        //     =1则验发布证书链，=2验CRL， =0 验证书链+CRL
        //
        //   strSignData:
        //     签名数据
        //
        // Returns:
        //     验签是否通过。1=通过;0=不能确定;<0为错误
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(93)]
        public virtual extern int CertVerifyData([MarshalAs(UnmanagedType.BStr)] string strOriData, [MarshalAs(UnmanagedType.BStr)] string strCertData, int lFlag, [MarshalAs(UnmanagedType.BStr)] string strSignData);

        //
        // Summary:
        //     返回开始日期，YYYY-MM-DD 或者YYYY-MM-DD HH:mm:SS
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(94)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCertStartTimeEx(int lFromCard);

        //
        // Summary:
        //     返回结束日期，YYYY-MM-DD 或者YYYY-MM-DD HH:mm:SS
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(95)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCertEndTimeEx(int lFromCard);

        //
        // Summary:
        //     从印章获取印章公钥密体
        //
        // Parameters:
        //   pcSealID:
        //     印章ID
        //
        // Returns:
        //     为空时为调用失败 其他为成功
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(96)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOFGetKeyPicture([MarshalAs(UnmanagedType.BStr)] string pcSealID);

        //
        // Summary:
        //     从印章数据获取印章公钥密体
        //
        // Parameters:
        //   pcSealData:
        //     印章数据，制章得到的印章数据
        //
        //   pcSealID:
        //     印章ID
        //
        // Returns:
        //     为空时为调用失败 其他为成功
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(97)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOFGetPictureFromData([MarshalAs(UnmanagedType.BStr)] string pcSealData, [MarshalAs(UnmanagedType.BStr)] string pcSealID);

        //
        // Summary:
        //     通过印模和印章ID，产生印章签名
        //     通过印章制章控件，根据pcSealID确定印模信息，对pcInData进行签名（pkcs7 attach格式）
        //     产生印章盖章的签名数据.
        //
        // Parameters:
        //   pcSealID:
        //     印章制章控件需要读取的印章文件ID
        //
        //   pcCertID:
        //     补充证书的名称
        //
        //   pcInData:
        //     需要签名的内容
        //
        //   lFlag:
        //     扩展参数
        //
        // Returns:
        //     返回签名以后的印章签名数据，该数据主要是二进制数据，提供Base64的编码封装
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(98)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOFSignSealData([MarshalAs(UnmanagedType.BStr)] string pcSealID, [MarshalAs(UnmanagedType.BStr)] string pcCertID, [MarshalAs(UnmanagedType.BStr)] string pcInData, int lFlag);

        //
        // Summary:
        //     按印章对文件进行原文签名
        //     该接口主要提供对文件原文进行签名，并产生签名值. 强制采用文件路径进行签名运算
        //
        // Parameters:
        //   pcSealID:
        //     印章ID
        //
        //   pcCertID:
        //     印模证书名称
        //
        //   pcInFile:
        //     签名的原稿件 给定为文件路径
        //
        //   lFlag:
        //     扩展控制字段，可为0
        //
        // Returns:
        //     返回签名以后的印章签名数据，该数据主要是二进制数据，提供Base64的编码封装
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(99)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOFSignSealFile([MarshalAs(UnmanagedType.BStr)] string pcSealID, [MarshalAs(UnmanagedType.BStr)] string pcCertID, [MarshalAs(UnmanagedType.BStr)] string pcInFile, int lFlag);

        //
        // Summary:
        //     返回印章宽度
        //
        // Parameters:
        //   pcSealSignID:
        //     印章签名值的BASE64编码
        //
        // Returns:
        //     =-1时失败 ；>=0时为印章的宽度
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(100)]
        public virtual extern int SOFGetSealWidth([MarshalAs(UnmanagedType.BStr)] string pcSealSignID);

        //
        // Summary:
        //     返回印章高度
        //
        // Parameters:
        //   pcSealSignID:
        //     印章签名值的BASE64编码
        //
        // Returns:
        //     =-1时失败 ；>=0时为印章的高度
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(101)]
        public virtual extern int SOFGetSealHeight([MarshalAs(UnmanagedType.BStr)] string pcSealSignID);

        //
        // Summary:
        //     获取收取的签章值中的有效相关信息
        //
        // Parameters:
        //   pcSealSignID:
        //     印章签名值的BASE64编码
        //
        //   type:
        //     待提取的签章信息类型 0单位名称
        //     1 印章时间
        //     2 印章类型（缺省类型、省级制证中心签发、市级制证中心签发）
        //     其他节点待定
        //
        // Returns:
        //     返回包含了要求的印章信息的字符串
        //     当type=0，返回印章示意图数据，需要参考类型规范 （Bmp,Jpeg,Gif）
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOFGetSealInfo([MarshalAs(UnmanagedType.BStr)] string pcSealSignID, short type);

        //
        // Summary:
        //     验证印章原稿的签名值
        //
        // Parameters:
        //   pcCertData:
        //     用于验证印章签名的印模证书
        //
        //   pcInData:
        //     印章按照印模进行签名的原稿
        //
        //   pcSignData:
        //     印章按照印模进行签名的签名值
        //
        //   pcSealData:
        //     印章的印模，产生印章盖章签名的部分信息
        //     可根据需要确定该项目是否使用;强制采用文件路径进行验签
        //     可提升对盖章印章公钥印模的认证强度
        //
        //   lFlag:
        //     扩展参数
        //
        // Returns:
        //     返回的验签结果， 1=验签成功; 0=不能确认，验签不通过，可能药品签名和（或） 印模来源不正确; =-1 验证过程中出现错误，该签名验证失败
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(103)]
        public virtual extern int SOFVerifySealData([MarshalAs(UnmanagedType.BStr)] string pcCertData, [MarshalAs(UnmanagedType.BStr)] string pcInData, [MarshalAs(UnmanagedType.BStr)] string pcSignData, [MarshalAs(UnmanagedType.BStr)] string pcSealData, int lFlag);

        //
        // Summary:
        //     验证印章原稿的签名值(验文件)
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(104)]
        public virtual extern int SOFVerifySealFile([MarshalAs(UnmanagedType.BStr)] string pcCertData, [MarshalAs(UnmanagedType.BStr)] string pcInFile, [MarshalAs(UnmanagedType.BStr)] string pcSignData, [MarshalAs(UnmanagedType.BStr)] string pcSealData, int lFlag);

        //
        // Summary:
        //     在印章验证通过情况下，根据传入的签名者数字签名数据，查找该数字签名对应的制作印章时采集的图形数据，并按照输入的图片格式生成对应图片
        //
        // Parameters:
        //   pcSealSignData:
        //     印章签名的签名值
        //
        //   pcInData:
        //     原始签章的数据,empty表示为文件验证
        //
        //   nPicType:
        //     指定生成的图片格式BMP（1）,JPG（2）,GIF（3）
        //
        //   pcPicPath:
        //     指定生成图片的路径，全路径，包括文件名
        //
        // Returns:
        //     合成后的图片路径，可在本地查看图片
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(105)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOFVerifySealSignData([MarshalAs(UnmanagedType.BStr)] string pcSealSignData, [MarshalAs(UnmanagedType.BStr)] string pcInData, int nPicType, [MarshalAs(UnmanagedType.BStr)] string pcPicPath);

        //
        // Summary:
        //     从印章签名中取印章图片
        //
        // Parameters:
        //   pcSealData:
        //     盖章印章数据
        //
        //   nVerifyOK:
        //     =1验证OK =0验证NOK
        //
        //   nPicType:
        //     1=BMP 2=JPG 3=GIF
        //
        // Returns:
        //     为无效时为失败，其他为印章图片
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(106)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOFGetSealPicture([MarshalAs(UnmanagedType.BStr)] string pcSealData, int nVerifyOK, int nPicType);

        //
        // Summary:
        //     从印章签名中取印章图片(返回空则表示错误)
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(107)]
        public virtual extern int SOFGetSealPictureEx([MarshalAs(UnmanagedType.BStr)] string pcSealData, int nVerifyOK, int nPicType, [MarshalAs(UnmanagedType.BStr)] string pcPicPath);

        //
        // Summary:
        //     删除运证控件
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(108)]
        public virtual extern int DelLic([MarshalAs(UnmanagedType.BStr)] string pcPin);

        //
        // Summary:
        //     将PFX中的印章合并到印章制作控件中
        //
        // Parameters:
        //   pcSeal:
        //     印章文件或印章数据，
        //     示例：C:\\Program Files\\MAKESEAL_IE\\cfca.pfx
        //
        // Returns:
        //     MAKESEAL_OK - 操作成功 , MAKESEAL_ERR_MSG - 导致出错的消息信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(109)]
        public virtual extern int MergeSeal([MarshalAs(UnmanagedType.BStr)] string pcSeal);

        //
        // Summary:
        //     从印章和证书数据获取印章公钥密体
        //
        // Parameters:
        //   pcCertID:
        //     证书数据
        //
        //   pcSealID:
        //     印章ID
        //
        // Returns:
        //     为空时为调用失败 其他为成功
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(110)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOFGetKeyPictureEx([MarshalAs(UnmanagedType.BStr)] string pcCertID, [MarshalAs(UnmanagedType.BStr)] string pcSealID);

        //
        // Summary:
        //     从印章当前签名数据中获取印章ID子节点所对应的信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(111)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOFGetSealInfoFromAllData([MarshalAs(UnmanagedType.BStr)] string pcSealSignData, short type);

        //
        // Summary:
        //     验证印章签名文件的签名值
        //
        // Parameters:
        //   pcSealSignData:
        //     印章签名值
        //
        //   pcInFile:
        //     印章按照印模进行签名的原稿，必须为文件地址
        //
        //   nPicType:
        //     =1 BMP 2=JPG 3=GIF
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(112)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOFVerifySealSignFile([MarshalAs(UnmanagedType.BStr)] string pcSealSignData, [MarshalAs(UnmanagedType.BStr)] string pcInFile, int nPicType, [MarshalAs(UnmanagedType.BStr)] string pcPicPath);

        //
        // Summary:
        //     生成电子印章（标准）
        //
        // Parameters:
        //   pcSealID:
        //     印章编号
        //
        //   nSealType:
        //     印章类型
        //
        //   pcSealName:
        //     印章名称
        //
        //   pcCreateDate:
        //     印章创建日期
        //
        //   pcValidStart:
        //     有效起始时间
        //
        //   pcValidEnd:
        //     有效截止时间
        //
        //   nDspWmm:
        //     显示宽度（mm）
        //
        //   nDspHmm:
        //     显示高度（mm）
        //
        //   pcPicData:
        //     印章图片数据
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(113)]
        public virtual extern int CreateStandardSeal([MarshalAs(UnmanagedType.BStr)] string pcSealID, int nSealType, [MarshalAs(UnmanagedType.BStr)] string pcSealName, [MarshalAs(UnmanagedType.BStr)] string pcCreateDate, [MarshalAs(UnmanagedType.BStr)] string pcValidStart, [MarshalAs(UnmanagedType.BStr)] string pcValidEnd, int nDspWmm, int nDspHmm, [MarshalAs(UnmanagedType.BStr)] string pcPicData, [MarshalAs(UnmanagedType.BStr)] string pcPin, [MarshalAs(UnmanagedType.BStr)] string pcServAddr, [MarshalAs(UnmanagedType.BStr)] string pcCertData);

        //
        // Summary:
        //     将图片转换为GIF格式并以BASE64数据返回
        //
        // Parameters:
        //   pcPicPathOrData:
        //     图片路径或数据
        //
        // Returns:
        //     GIF数据
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(114)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ConvertToGif([MarshalAs(UnmanagedType.BStr)] string pcPicPathOrData);

        //
        // Summary:
        //     设置某个参数的值
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(115)]
        public virtual extern int SetValue([MarshalAs(UnmanagedType.BStr)] string pcName, [MarshalAs(UnmanagedType.BStr)] string pcValue);

        //
        // Summary:
        //     获取某个参数的值
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(116)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetValue([MarshalAs(UnmanagedType.BStr)] string pcName);

        //
        // Summary:
        //     生成开户运证
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(117)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GenOpenLic([MarshalAs(UnmanagedType.BStr)] string pcRegCode, int nValidDate, [MarshalAs(UnmanagedType.BStr)] string pcRegUser);

        //
        // Summary:
        //     按数据来源取客户端证书
        //
        // Parameters:
        //   lFromCard:
        //     数据源：0= 证书控件，1=印章数据，2=印章卡
        //
        // Returns:
        //     Base64格式证书
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(118)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCardCertEx(int lFromCard);

        //
        // Summary:
        //     按OID取证书中的扩展项
        //
        // Parameters:
        //   pcExtObjId:
        //     扩展项的OID
        //
        //   lFullMatch:
        //     是否完全匹配，1=完全匹配，其他部分匹配
        //
        //   lFromCard:
        //     数据源：0= 证书控件，1=印章数据，2=印章卡
        //
        // Returns:
        //     以"|"分割的一组扩展项的数据
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(119)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCertExtInfoEx([MarshalAs(UnmanagedType.BStr)] string pcExtObjId, int lFullMatch, int lFromCard);

        //
        // Summary:
        //     获取E章客户端版本号
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(120)]
        public virtual extern int GetVersion();

        //
        // Summary:
        //     获取印章信息的个数
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(121)]
        public virtual extern int GetSealTagCount();

        //
        // Summary:
        //     按索引获取印章信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(122)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSealTagInfo(int lIndex, int lType);

        //
        // Summary:
        //     按索引设置印章信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(123)]
        public virtual extern int SetSealTagInfo(int lIndex, int lType, [MarshalAs(UnmanagedType.BStr)] string pcTagInfo);

        //
        // Summary:
        //     按索引增加印章信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(124)]
        public virtual extern int AddSealTagInfo(int lLeft, int lTop, int lW, int lH, int lType, int lColor, [MarshalAs(UnmanagedType.BStr)] string pcFontName, [MarshalAs(UnmanagedType.BStr)] string pcParamName);

        //
        // Summary:
        //     按索引删除印章信息
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(125)]
        public virtual extern int DelSealTagInfo(int lIndex);

        //
        // Summary:
        //     将Base64内容解码保存为文本文件
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(126)]
        public virtual extern int DecodeToFile([MarshalAs(UnmanagedType.BStr)] string pcStr, int lMode, [MarshalAs(UnmanagedType.BStr)] string pcSavePath);

        //
        // Summary:
        //     从证书介质内部导入对称密钥
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(127)]
        public virtual extern int EPSImportSymmKey(int ulKeyIndex, [MarshalAs(UnmanagedType.BStr)] string pcEncData, int ulFlags);

        //
        // Summary:
        //     向证书介质内部写ESaeData结构的数据
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(128)]
        public virtual extern int EPSWriteESealData([MarshalAs(UnmanagedType.BStr)] string pcData, int ulFlags);

        //
        // Summary:
        //     从证书介质内部读取已存放的ESaeData结构数据
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(129)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EPSReadESealData(int ulKeyIndex, int ulKeyAlgId, int ulFlags);

        //
        // Summary:
        //     加密数据
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(130)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EPSEncrypt(int ulKeyIndex, int ulAlgId, [MarshalAs(UnmanagedType.BStr)] string pcIVData, int DivCount, [MarshalAs(UnmanagedType.BStr)] string pcDivComponent, [MarshalAs(UnmanagedType.BStr)] string pcInputData, int ulFlags);

        //
        // Summary:
        //     解密数据
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(131)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EPSDecrypt(int ulKeyIndex, int ulAlgId, [MarshalAs(UnmanagedType.BStr)] string pcIVData, int DivCount, [MarshalAs(UnmanagedType.BStr)] string pcDivComponent, [MarshalAs(UnmanagedType.BStr)] string pcInputData, int ulFlags);

        //
        // Summary:
        //     计算消息认证码
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(132)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EPSMac(int ulKeyIndex, int ulAlgId, [MarshalAs(UnmanagedType.BStr)] string pcIVData, int DivCount, [MarshalAs(UnmanagedType.BStr)] string pcDivComponent, [MarshalAs(UnmanagedType.BStr)] string pcInputData, int ulFlags);

        //
        // Summary:
        //     对待签名的原文数据进行时间戳
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(133)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TimeStampData([MarshalAs(UnmanagedType.BStr)] string strOriData, int lEx);

        //
        // Summary:
        //     删除所有的容器
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(134)]
        public virtual extern int SKFDeleteAllContainer([MarshalAs(UnmanagedType.BStr)] string pcKeepCon);

        //
        // Summary:
        //     产生ECC密钥
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(135)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SKFGenECCKeyPair([MarshalAs(UnmanagedType.BStr)] string pcContainer);

        //
        // Summary:
        //     导入证书+ECC密钥对
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(136)]
        public virtual extern int SKFImportECCKeyPair([MarshalAs(UnmanagedType.BStr)] string pcContainer, [MarshalAs(UnmanagedType.BStr)] string pcBlob);

        //
        // Summary:
        //     导入ECC交换/签名证书
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(137)]
        public virtual extern int SKFImportCertificate([MarshalAs(UnmanagedType.BStr)] string pcContainer, int blSignKey, [MarshalAs(UnmanagedType.BStr)] string pcBlob);

        //
        // Summary:
        //     导出签名证书Base64数据
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(138)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SKFExportPublicKey([MarshalAs(UnmanagedType.BStr)] string pcContainer, int blSignKey);

        //
        // Summary:
        //     关于印章制章控件
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
    }
}
