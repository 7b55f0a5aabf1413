namespace PRIVOVIK.Manager
{
    /// <summary>
    /// Plain JSON-bound settings with no validation: the ranges in the property comments are not
    /// enforced here. Any property missing from the JSON file keeps its default, so flags read
    /// false, Framerate, Bitrate and AnchorPoint read 0, and the colour and device strings read
    /// null. Callers must handle those defaults.
    /// </summary>
    public class ConfigModel
    {
        /// <summary>
        /// 启用高级录制功能(适合大录制项目,可以降低视频录制大小)
        /// </summary>
        public bool IsFragmentedMp4Enabled { get; set; }
        /// <summary>
        /// 设置视频帧率（数值范围：1-120）
        /// </summary>
        public int Framerate { get; set; }
        /// <summary>
        /// 启用固定帧率（更流畅，但可能会出现高CPU使用情况)
        /// </summary>
        public bool IsFixedFramerate { get; set; }
        /// <summary>
        /// 启用超大屏幕后1080P适配
        /// </summary>
        public bool IsOutScreen1080P { get; set; }
        /// <summary>
        /// 设置视频比特率（数值范围：100-100000)
        /// </summary>
        public int Bitrate { get; set; }
        /// <summary>
        /// 启动录音
        /// </summary>
        public bool IsAudioEnabled { get; set; }
        /// <summary>
        /// 启动麦克风（在启用录制时，声音的播放与录制的icon将会处于高亮状态)
        /// </summary>
        public bool IsInputDeviceEnabled { get; set; }
        /// <summary>
        /// 启动扬声器（录制电脑系统声音，需要系统声音开启才会生效)
        /// </summary>
        public bool IsOutputDeviceEnabled { get; set; }
        /// <summary>
        /// 启动鼠标按键检测（检测到鼠标的左右键时会显示红色与白色示意）
        /// </summary>
        public bool IsMouseClicksDetected { get; set; }
        /// <summary>
        /// 启用日志文件
        /// </summary>
        public bool IsLogEnabled { get; set; }
        /// <summary>
        /// 启动摄像头
        /// </summary>
        public bool IsCaptureCam { get; set; }
        /// <summary>
        /// 视频显示位置，1==展示屏左上角，2==右上角，3==左下角，4==右下角，其余==默认执行1)
        /// </summary>
        public int AnchorPoint { get; set; }
        /// <summary>
        /// 鼠标左键自定义颜色（默认值为红色)
        /// </summary>
        public string MouseLeftClickDetectionColor { get; set; }
        /// <summary>
        /// 鼠标右键自定义颜色（默认值为白色）
        /// </summary>
        public string MouseRightClickDetectionColor { get; set; }
        /// <summary>
        /// 声音播放输入源
        /// </summary>
        public string InputVolume { get; set; }
        /// <summary>
        /// 声音播放输出源
        /// </summary>
        public string OutputVolume { get; set; }
    }
}
