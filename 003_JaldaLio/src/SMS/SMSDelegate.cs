/*
 * A void, parameterless callback, so listeners receive no template data with the signal.
 */
namespace JaldaLio.SMS
{
    public delegate void SmsTemplateSetupedHandler();       // 设置短信模板后的事件
}
