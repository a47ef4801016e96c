/*
 * 忘记密码页：沿用 MyForms.DOUYIN.XControls.ForgetPassword 的找回流程。
 */
namespace TikTokHelper.V2.Parts.User
{
    /// <summary>
    /// Adds nothing of its own; all behaviour is inherited from ForgetPassword unchanged.
    /// </summary>
    public class Part_ForgetPassword : TikTokHelper.MyForms.DOUYIN.XControls.ForgetPassword
    {
    }
}
