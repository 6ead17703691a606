using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Text;

namespace JaldaLio.FormsMember
{
	public class PcbCardReader
	{
		/// <summary>
		/// 255 is the value kept when setComId finds no reader on ports 0 to 12; it is never a
		/// probed port, so callers can compare against it to detect that case.
		/// </summary>
		public static byte bComId = 255;
		/// <summary>
		/// Default timeout in milliseconds handed to device commands by callers; setComId does not
		/// use it.
		/// </summary>
		public static int waitTime=3000;

		#region 定义所有函数
		//函数:PCB:OpenCom 打开串口
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:(in)bComId:端口号，该值越小打开连接的速度越快
		//参数:(in)bByteSize：传输字节大小
		//参数:(in)bParity:奇偶校验，取值范围：0-无校验;1-奇校验;2-偶校验
		//参数:(in)dwBaudRate：波特率, 有效值：300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int OpenCom(byte bComId,
															  byte bByteSize,
															  byte bByteBits,
															  byte bParity,
                                                              int dwBaudRate);
		//函数:PCB:CloseCom 关闭串口
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:(in)bComId:已打开的端口号
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int CloseCom(byte bComId);//关闭串口


		//函数:PCB:ReSet 复位
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:status:返回读卡器卡箱卡片位置传感器信息
		//参数:waitTime：超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int ReSet(ref int status, int waitTime);//读卡器复位命令

		//函数:PCB:DischargeCard 出卡
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:(in)dischargeMethod:出卡方式 DISCART ：弃卡    RECOVERY：回收
		//参数:status:返回读卡器卡箱卡片位置传感器信息
		//参数:waitTime：超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int DischargeCard(int dischargeMethod, ref int status, int waitTime);

		//函数:PCB:CardFrontSide 卡片正面朝上
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:status:返回读卡器卡箱卡片位置传感器信息
		//参数:waitTime:超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int CardFrontSide(ref int status, int waitTime);

		//函数:PCB:SettingTrackBuf 设置所有磁道信息
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:(in)codeNum:类型Track1 Track2  Track3    
		//参数:(in)data：磁道数据
		//参数:(in)dataLen：写入磁道数据磁道实际长度(不含终止符)
		//参数:waitTime:超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int SettingTrackBuf(char codeNum, StringBuilder data, int dataLen, ref int status, int waitTime);//设置所有磁道信息

		//函数:PCB:WriteTrack 写入磁道数据
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:(in)codeNum:    类型ASCII  Track1  Track2  Track3
		//参数:(in)trackNum:磁道
		//参数:status:返回读卡器卡箱卡片位置传感器信息
		//参数:waitTime:超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int WriteTrack(char codeNum, int trackNum, ref int status, int waitTime);//写入磁道数据

		//函数:PCB:Read 读数据
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:(in)codeNum:    类型ASCII  Track1  Track2  Track3
		//参数:res：返回读取磁道数据
		//参数:status:返回读卡器卡箱卡片位置传感器信息
		//参数:waitTime:超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int Read(char codeNum, byte[] res, ref int status, int waitTime);//读数据

		//函数:PCB:LEDBuzzerControl 发指示灯，蜂鸣器控制命令
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:(in)comdData:4字节具体指示灯、蜂鸣器命令
		//参数:status:返回读卡器卡箱卡片位置传感器信息
		//参数:waitTime:超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int LEDBuzzerControl(byte[] comdData, ref int status, int waitTime);//发指示灯，蜂鸣器控制命令

		//函数:PCB:ClrPrtExpBuf 清空打印缓存区
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:status:返回读卡器卡箱卡片位置传感器信息
		//参数:waitTime:超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int ClrPrtExpBuf(ref int status, int waitTime);//清空打印缓存区

		//函数:PCB:SettingPrintChar 设置打印内容
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:arrangement:打印方向(0--横向1--纵向)    
		//参数:x：x坐标
		//参数:y：y坐标
		//参数:data：打印的内容
		//参数:status:返回读卡器卡箱卡片位置传感器信息
		//参数:waitTime:超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int SettingPrintChar(int arrangement, int x, int y, string data, ref int status, int waitTime);//设置打印内容

		//函数:PCB:ErasePrintDischarge300 打印并排卡到出卡口
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:(in)dischargerMethod:排卡方式
		//参数:status:返回读卡器卡箱卡片位置传感器信息
		//参数:waitTime:超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int ErasePrintDischarge300(int dischargerMethod, ref int status, int waitTime);//打印并排卡到出卡口

		//函数:PCB:CardRearSide 反转卡片
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:status:返回读卡器卡箱卡片位置传感器信息
		//参数:waitTime:超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int CardRearSide(ref int status, int waitTime);

		//函数:PCB:EraseDischarge 擦除读出的磁道信息
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:dischargerMethod 排卡方式：NO_DISCHARGE  1--不排出  A_DISCHARGE  2-从出A卡口出卡   B_DISCHARGE  3-从出B卡口出卡
		//参数:status:返回读卡器卡箱卡片位置传感器信息
		//参数:waitTime:超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int EraseDischarge(int dischargerMethod, ref int status, int waitTime);//擦除读出的磁道信息
		//函数:PCB:Request   请求读卡器状态
		//返回值：整型错误代码(0为成功，非0失败)
		//参数:status:非0值表示各口的状态信息
		//参数:waitTime:超时等待时间
		[DllImport("PCBDll.dll", SetLastError = true)]
		public static extern int RequestStatus(byte[] res, ref int status, int waitTime);//请求读卡器状态命令

		#endregion

		#region 获取通讯口

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void setComId()
		{
			// byte is enough for the 0 to 12 range and matches OpenCom's port parameter.
			byte i;
			int status;
			// Probes ports 0 through 12 in ascending order and keeps the first that both opens and
			// answers a reset, so a lower-numbered port with a responding reader always wins over
			// a higher one.
			for (i = 0; i <= 12; i++)
			{
				// Probes at 8 data bits, 1 stop bit, no parity and 9600 baud; the reader must be
				// set to these values to be found.
				if (OpenCom(i, 8, 1, 0, 9600) == 0)
				{
					status = 0;
					// A successful open alone is not enough, because some other serial device may
					// own that port; only a reset returning 0 within 2000 ms marks it as the
					// reader. This probe uses its own shorter wait rather than waitTime.
					int result = ReSet(ref status, 2000);
					// The port is closed again even on success, so callers must reopen bComId
					// themselves before sending commands.
					CloseCom(i);
					if (result == 0)
					{
						bComId = i;
						return;
					}
				}
				else
				{
					// CloseCom is also called after a failed open, so the loop never leaves a
					// half-opened handle before trying the next port.
					CloseCom(i);
				}
			}
		}
		#endregion
		/// <summary>
		/// Maps only the communication-level codes 0x9080 to 0x9084 to text; every other nonzero
		/// code, including device status codes, comes back as the unknown message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetErrorMsg(int error)
		{
			string text;
			switch (error)
			{
				case 0x9080:
					text = "串口错误";
					break;
				case 0x9081:
					text = "超时";
					break;
				case 0x9082:
					text = "效验错误";
					break;
				case 0x9083:
					text = "无效指令";
					break;
				case 0x9084:
					text = "无效的返回数据";
					break;
				default:
					text = "未知";
					break;
			}
			return text;
		}
	}
}
