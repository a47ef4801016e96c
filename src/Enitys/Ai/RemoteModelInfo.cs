/*
 * Describes one remote image-generation model: its English and Chinese names, its local folder and
 * file, its preview picture, and its download fields. A nested RemoteModel_settings carries the
 * generation parameters that go with the model.
 */
namespace TikTokHelper.Enitys.Ai
{
    public class RemoteModelInfo
    {

        public string model_en { set; get; }
        public string model_cn { set; get; }

        /// <summary>
        /// Defaults to false when the JSON or the caller leaves it unset.
        /// </summary>
        public bool model_inlocal { set; get; } = false;
        public string model_folder { set; get; }
        public string model_pic { set; get; }

        public string model_pic_download { set; get; }

        public string model_filename { set; get; }
        public string model_download { set; get; }
        public RemoteModel_settings model_settings { set; get; }
    }
    public class RemoteModel_settings
    {
        /// <summary>
        /// lora正词
        /// </summary>
        public string prompt { set; get; }

        /// <summary>
        /// lora反词
        /// </summary>
        public string prompt_n { set; get; }

        /// <summary>
        /// cfg_scale, steps, seed and clip_skip hold whole numbers only, so a fractional scale
        /// cannot be stored here.
        /// </summary>
        public int cfg_scale { set; get; }
        public int steps { set; get; }
        public int seed { set; get; }
        public int clip_skip { set; get; }
        public string sampler { set; get; }
        public string sampler_remote { set; get; }
        public string vae { set; get; }
        public string vae_download { set; get; }

        /// <summary>
        /// lora2正词
        /// </summary>
        public string lora { set; get; }

        /// <summary>
        /// lora2 下载地址
        /// </summary>
        public string lora_download { set; get; }

    }

}
