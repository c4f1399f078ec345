using Json;
using System;
using System.Runtime.InteropServices;

namespace HCVideoSDKExport
{
    //枚举常量：播放类型 Preview 0 Playback 1
    public enum PlayType
    {
        /// <summary>
        /// The int value is stored in the block handed to the SDK as user data, so it must stay 0
        /// and 1.
        /// </summary>
        PREVIEW = 0,
        PLAYBACK = 1
    }

    //枚举常量：消息类型(播放开始，播放结束，播放异常等)
    public enum MessageType
    {
        /// <summary>
        /// These numbers must match the iMessage codes the native library passes to pfnMsgCallback;
        /// they are not contiguous.
        /// </summary>
        PLAY_START = 1,
        PLAY_END = 2,
        PLAY_EXCEPTION = 4,
        STREAM_START = 10,
        STREAM_END = 11,
        STREAM_EXCEPTION = 12
    }

    /// <summary>
    /// The declared order fixes the iCtrlType numbers sent to Video_PlayCtrl; reordering changes
    /// which operation the SDK performs.
    /// </summary>
    public enum CtrlType
    {
        Pause = 0,
        ReplayPlayback = 1,
        PositionPlayback = 2,
        SpeedPlayback = 3,
        PauseDownload = 4,
        RecoverDownload = 5
    }

    //结构体封装：视频信息结构体
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stVideo_DetialInfo
    {
        /// <summary>
        /// Pack = 1 with five ints and 64 reserve bytes gives an 84-byte block that must match the
        /// native layout exactly.
        /// </summary>
        public int iWidth;
        public int iHeight;
        public int iEncodeType;
        public int iEncapsulationType;
        public int iFrameRate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] szReserve;
    }

    //结构体封装：下载视频参数结构体
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stVideo_DownloadParam
    {
        /// <summary>
        /// With Pack = 1 this is 96 bytes in a 64-bit process and 88 in a 32-bit one, because the
        /// delegate and IntPtr fields take pointer size.
        /// </summary>
        public pfnDownloadCallback fnDownload;
        public IntPtr pUserData;
        public int lFileMaxSize;
        public int lMaxRecordSize;
        public int lStartTimeStamp;
        public int lEndTimeStamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] szReserve;
    }

    //结构体封装：播放会话参数结构体
    public struct stVideo_PlayParam
    {
        /// <summary>
        /// Default sequential packing, unlike the other structs. The 64 chars marshal as
        /// single-byte ANSI characters.
        /// </summary>
        public int iHardWareDecode;
        public pfnStreamCallback fnStream;
        public pfnMsgCallback fnMsg;
        public pfnDecodeDataCallback fnDecodedStream;
        public IntPtr  pUserData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] szReserve;
    }

    //结构体封装：录像参数结构体
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stVideo_RecordParam
    {
        /// <summary>
        /// With Pack = 1 this is 20 bytes in a 64-bit process, 12 in a 32-bit one.
        /// </summary>
        public pfnDownloadCallback fnDownload;
        public IntPtr pUserData;
        public int lFileMaxSize;
    }

    //回调函数：负责上层接收画面流和音频流，做渲染
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void pfnDecodeDataCallback(int iPlayHandle, IntPtr pDataArray, int iDataLen, int iWidth, int iHeight, int iFrameType, int iTimeStamp, IntPtr pUserData);
    //回调函数：下载时，进度百分比回调
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void pfnDownloadCallback(int iDownloadHandle, float fPercent, int iMsg, IntPtr pUserData);
    //回调函数：消息回调
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void pfnMsgCallback(int iPlayHandle, int iMessage, IntPtr pUserData);
    //回调函数：收到二进制数据回调 
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void pfnStreamCallback(int iPlayHandle, int iStreamDataType, IntPtr pDataArray, int iDataLen, IntPtr pUserData);

    //封装外部接口
   
    public class HCVideoSDK
    {
        //SDK初始化
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_Init(string pszEnv);

        //SDK反初始化
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_Fini();

        /////播放实时流相关API，如下/////

        //实时预览播放网络视频流
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        //注意此处的pstPlayReq可以传递ref stVideo_PlayParam
        public static extern int Video_StartPreview(string pszUrl,IntPtr hWnd, IntPtr pstPlayReq);
   
        //停止实时预览播放（关闭直播）
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_StopPreview(int iPlayHandle);

        /////回放播放相关API，如下/////

        //开启视频播放回放
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        //注意此处的pstPlayReq可以传递ref stVideo_PlayParam
        public static extern int Video_StartPlayback(string pszUrl, IntPtr hWnd, int iStartTimeStamp, int iEndTimeStamp, IntPtr pstPlayReq);

        //停止回放播放
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_StopPlayback(int iPlayHandle);

        //回放控制
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_PlayCtrl(int iPlayHandle, int iCtrlType, int iParam);

        //播放过程中获取当前播放时间
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_GetCurrentPlayTime(int iPlayHandle);

        
        /////下载视频相关API，如下/////
        
        //开启下载
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_StartDownload(string pszUrl,string pszFileName, IntPtr pstDownloadReq);

        //停止下载
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_StopDownload(int iPlayHandle);

        /////实时预览或本地回放通用接口/////

        //本地播放录像保存为图片，格式为jpg
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_PlaySnap(int iPlayHandle, string pszFileName);

        //控制本地声音
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_SoundCtrl(int iPlayHandle, int iCtrlType); 

        //获取音量
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_GetVolume(int iPlayHandle);
        
        //设置音量
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_SetVolume(int iPlayHandle, int iVolume);

        //开启语音对讲
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_StartTalk(string pszUrl, string pszFileName, pfnMsgCallback pfnMsg,IntPtr pUserData);

        //关闭语音对讲
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_StopTalk();

        //获取视频信息
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_GetVideoInfo(int iPlayHandle, IntPtr VideoDetailInfo);

        //录像
        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_StartRecord(int iPlayHandle, string pszFileName, IntPtr pRecordParam);

        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_StopRecord(int iPlayHandle);

        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_StartSingleFrame(int iPlayHandle);

        [DllImport("HCVideoSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Video_GetLastError();
    }

    //JsonString类
    public class PlayInfo
    {
        //添加需要显示的Property
       public String url{ get; set; }

       public String authentication{ get; set; }
    }

    //基于调用C外部库的管理类封装，C#的具体实现类
    public class HCVideoSDKImpl
    {
        //定义回调函数代理对象
        public pfnDecodeDataCallback m_DecodeDataCallback { get; set; }
        /// <summary>
        /// These properties keep the callback delegates reachable. A function pointer given to
        /// native code does not keep its delegate alive, so they must stay assigned while any
        /// session can still call back.
        /// </summary>
        public pfnDownloadCallback m_DownloadCallback { get; set; }
        public pfnMsgCallback m_MsgCallback { get; set; }
        public pfnStreamCallback m_StreamCallback { get; set; }

        //为Demo准备的结构体转换成IntPtr的函数
        static public IntPtr StructToIntPtr<T>(T info)
        {
            // Size and layout come from the marshalling attributes, not the managed size. The
            // caller owns the block, and only Marshal.FreeHGlobal releases it.
            int size = Marshal.SizeOf(info);
            IntPtr intPtr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(info, intPtr, true);
            return intPtr;
        }

        static public T IntPtrToStruct<T>(IntPtr info)
        {
            // Copies the native block into a new managed value; later writes to the block are not
            // seen.
            return (T)Marshal.PtrToStructure(info, typeof(T));
        }

        //SDK初始化
        public int InitSDK()
        {
            return HCVideoSDK.Video_Init("");
        }

        //SDK反初始化
        public int UninitSdk()
        {
            return HCVideoSDK.Video_Fini();

        }

        //实时预览播放网络视频流
        public int Video_StartPreview(PlayInfo play_info, bool open_gpu, IntPtr hWnd)
        {
            stVideo_PlayParam info = new stVideo_PlayParam();
            info.iHardWareDecode = open_gpu ? 1 : 0;
            // Set the m_* callbacks before starting. A null delegate reaches the SDK as a null
            // function pointer.
            info.fnMsg = m_MsgCallback;
            info.fnStream = m_StreamCallback;
            info.fnDecodedStream = m_DecodeDataCallback;
            // Points at a 4-byte int holding 0. The SDK passes this pointer back to the callbacks,
            // where it tells preview from playback.
            info.pUserData = StructToIntPtr((int)PlayType.PREVIEW);
            // A ByValArray must have exactly SizeConst elements, or StructureToPtr throws.
            info.szReserve = new char[64];

            // The SDK receives the PlayInfo serialized as JSON, not a bare URL.
            String param = MyJson.GetJsonStringByObject(play_info);
            return HCVideoSDK.Video_StartPreview(param, hWnd, StructToIntPtr(info));
        }

        //停止实时预览播放视频流
        public int Video_StopPreview(int iplayhandle)
        {
            return HCVideoSDK.Video_StopPreview(iplayhandle);
        }
       
        //获取API调用简要信息
        public int Video_GetLastError()
        {
            return HCVideoSDK.Video_GetLastError();
        }

        //本地播放录像保存为图片，格式为jpg
        public int Video_PlaySnap(int iPlayHandle, string pszFileName)
        {
            return HCVideoSDK.Video_PlaySnap(iPlayHandle, pszFileName);
        }

        //录像
        public int Video_StartRecord(int iPlayHandle, string pszFileName)
        {
            stVideo_RecordParam info = new stVideo_RecordParam();
            info.fnDownload = m_DownloadCallback;
            info.pUserData = IntPtr.Zero;
            // 1024 * 1024 * 1024 = 1,073,741,824 bytes, which still fits in an int (max
            // 2,147,483,647).
            info.lFileMaxSize = 1024 * 1024 * 1024;
            return HCVideoSDK.Video_StartRecord(iPlayHandle, pszFileName, StructToIntPtr(info));
        }

        //停止录像
        public int Video_StopRecord(int iPlayHandle)
        {
            return HCVideoSDK.Video_StopRecord(iPlayHandle);
        }

        //获取视频信息
        public int Video_GetVideoInfo(int iPlayHandle, ref stVideo_DetialInfo VideoDetailInfo)
        {
            var info = new stVideo_DetialInfo();
            // Set so the zero-filled struct can be marshalled for the SDK to fill in.
            info.szReserve = new byte[64];
            var pInfo = StructToIntPtr(info);
            int ret = HCVideoSDK.Video_GetVideoInfo(iPlayHandle,pInfo);
            // Copied back whatever ret says; check ret before trusting the fields.
            VideoDetailInfo = IntPtrToStruct<stVideo_DetialInfo>(pInfo);
            return ret;
        }
        
        //获取音量
        public int Video_GetVolume(int iPlayHandle)
        {
            return HCVideoSDK.Video_GetVolume(iPlayHandle);
        }

        //设置音量
        public int Video_SetVolume(int iPlayHandle, int iVolume)
        {
            return HCVideoSDK.Video_SetVolume(iPlayHandle,iVolume);
        }
    
        //开启声音
        public int Video_SoundOpen(int iPlayHandle)
        {
            return HCVideoSDK.Video_SoundCtrl(iPlayHandle, 0);
        }

        //关闭声音
        public int Video_SoundClose(int iPlayHandle)
        {
            return HCVideoSDK.Video_SoundCtrl(iPlayHandle,1);

        }

    //开启视频播放回放
    public int Video_StartPlayback(PlayInfo play_info, IntPtr hWnd, int iStartTimeStamp, int iEndTimeStamp, bool open_gpu)
        {
            stVideo_PlayParam info = new stVideo_PlayParam();
            info.iHardWareDecode = open_gpu?1:0;
            info.fnMsg = m_MsgCallback;
            info.fnStream = m_StreamCallback;
            info.fnDecodedStream = m_DecodeDataCallback;
            // Same as preview, except the int is 1, marking playback.
            info.pUserData = StructToIntPtr((int)PlayType.PLAYBACK);
            info.szReserve = new char[64];

            var jsonObj = MyJson.GetJsonStringByObject(play_info);
            return HCVideoSDK.Video_StartPlayback(jsonObj , hWnd, iStartTimeStamp, iEndTimeStamp, StructToIntPtr(info));
        }
        
        //停止回放播放
        public int Video_StopPlayback(int iPlayHandle)
        {
            return HCVideoSDK.Video_StopPlayback(iPlayHandle);
        }

        //播放单帧（用来看画面）
        public int Video_StartSingleFrame(int iPlayHandle)
        {
            return HCVideoSDK.Video_StartSingleFrame(iPlayHandle);
        }

        //开启语音对讲  临时存储wave文件的路径不能塞到PlayInfo相关的结构体中
        public int Video_StartTalk(PlayInfo info)
        {
            // Built with '/', which Windows accepts next to '\'. The folder is created on first
            // use.
            string baseDirectory = System.Environment.CurrentDirectory + "/IntercomWav/";
            if (!System.IO.Directory.Exists(baseDirectory))
            {
                System.IO.Directory.CreateDirectory(baseDirectory);
            }
            // Names have one-second resolution, so two talks started in the same second get the
            // same file name.
            string now = DateTime.Now.ToString("yyyyMMddHHmmss");
            string fileName = now + ".wav";
            var jsonObj = MyJson.GetJsonStringByObject(info);
            // User data is zero here, so a shared message callback gets no PlayType pointer for
            // talk messages.
            return HCVideoSDK.Video_StartTalk(jsonObj, baseDirectory + fileName, m_MsgCallback, System.IntPtr.Zero);
        }

        //关闭语音对讲
        public int Video_StopTalk()
        {
            return HCVideoSDK.Video_StopTalk();
        }

        

        /////////////////////////回放控制相关接口////////////////////////
        
        //视频播放控制
        
        public int Video_PlayCtrl(int iPlayHandle, int iCtrlType, int iParam)
        {
            return HCVideoSDK.Video_PlayCtrl(iPlayHandle, iCtrlType, iParam);
        }

        //暂停回放播放
        public int Video_PlaybackPause(int iPlayHandle)
        {
            return HCVideoSDK.Video_PlayCtrl(iPlayHandle, (int)CtrlType.Pause, 0);
        }

        //回放播放
        public int Video_PlaybackReplay(int iPlayHandle)
        {
            return HCVideoSDK.Video_PlayCtrl(iPlayHandle, (int)CtrlType.ReplayPlayback, 0);
        }

        //播放跳转
        public int Video_PlaybackSeek(int iPlayHandle,int iTimeStamp)
        {
            return HCVideoSDK.Video_PlayCtrl(iPlayHandle, (int)CtrlType.PositionPlayback,iTimeStamp);
        }

        //回放播放控制 speed为1、2、4、8、16、-1、-2、-4、-8、-16
        public int Video_PlaybackSpeed(int iPlayHandle, int speed)
        {
            return HCVideoSDK.Video_PlayCtrl(iPlayHandle, (int)CtrlType.SpeedPlayback, speed);
        }

        //////////////////////////////////////////以下为下载相关API////////////////////

        //开启视频下载
        public int Video_StartDownload(PlayInfo play_info, int size, int start_time, int end_time, string file_name)
        {
            // The same size goes into both lMaxRecordSize and lFileMaxSize.
            stVideo_DownloadParam info = new stVideo_DownloadParam();
            info.fnDownload = m_DownloadCallback;
            info.lStartTimeStamp = start_time;
            info.lEndTimeStamp = end_time;
            info.lMaxRecordSize = size;
            info.lFileMaxSize = size;
            info.pUserData = IntPtr.Zero;
            info.szReserve = new byte[64];

            String param = MyJson.GetJsonStringByObject(play_info);
            return HCVideoSDK.Video_StartDownload(param, file_name, StructToIntPtr(info));
        }

        //停止下载
        public int Video_StopDownload(int iPlayHandle)
        {
            return HCVideoSDK.Video_StopDownload(iPlayHandle);
        }

        //视频下载暂停
        public int Video_DownloadPause(int iPlayHandle)
        {
            // Pause and resume use Video_PlayCtrl with the handle returned by Video_StartDownload.
            return HCVideoSDK.Video_PlayCtrl(iPlayHandle, (int)CtrlType.PauseDownload, 0);
        }

        //视频下载恢复
        public int Video_DownloadRecover(int iPlayHandle)
        {
            return HCVideoSDK.Video_PlayCtrl(iPlayHandle, (int)CtrlType.RecoverDownload, 0);
        }

        //视频回放过程中获取当前播放时间
        public int Video_GetCurrentPlayTime(int iPlayHandle)
        {
            return HCVideoSDK.Video_GetCurrentPlayTime(iPlayHandle);
        }


    }
}
