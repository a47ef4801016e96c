// 录制页面公共脚本（FrameworkVersion）：无内容
