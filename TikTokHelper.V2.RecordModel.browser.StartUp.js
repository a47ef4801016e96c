// 录制页面启动：摄像头画面放入 #player
window.addEventListener('load', function () {
  if (navigator.mediaDevices) navigator.mediaDevices.getUserMedia({ video: true, audio: true }).then(function (s) { document.getElementById('player').srcObject = s; }).catch(function () {});
});
