using MyApp.Common.Enums;
using MyApp.Common.Wrapper;

namespace MyApp.Common.Data.Models
{
    /// <summary>
    /// Turns the result of an operation into the text and level of a toast. Data 1 is a success,
    /// 0 a failure answered by the server and -1 a client-side validation failure.
    /// </summary>
    public class ResultToastModel
    {
        public string ResultDescription { get; }
        public AdsToastLevel AdsToastLevel { get; }

        public ResultToastModel(Result<int> result)
        {
            ResultDescription = string.Join(" ", result.Messages);
            AdsToastLevel = result.Data switch
            {
                1 => AdsToastLevel.Success,
                -1 => AdsToastLevel.Warning,
                _ => AdsToastLevel.Error
            };
        }
    }
}
