// 录制管理：全屏、取最后一段录制并下载
var RecordManage = {
  last: null,
  FullScreen: function () { var v = document.getElementById('player'); if (v && v.requestFullscreen) v.requestFullscreen(); },
  GetLastVideo: function () { if (!RecordManage.last) return; var a = document.createElement('a'); a.href = URL.createObjectURL(RecordManage.last); a.download = 'record.webm'; a.click(); }
};
