namespace MyApp.Common.Wrapper
{
    /// <summary>
    /// Answer of a server call: whether it succeeded, the messages to show and the data. It travels
    /// as JSON between the facades and the API server.
    /// </summary>
    public class Result<T>
    {
        public bool Succeeded { get; set; }
        public List<string> Messages { get; set; } = new();
        public T Data { get; set; }

        public Result()
        {
        }

        public static Task<Result<T>> FailAsync(T data, string message)
            => Task.FromResult(Create(false, data, message));

        public static Task<Result<T>> SuccessAsync(T data, string message)
            => Task.FromResult(Create(true, data, message));

        private static Result<T> Create(bool succeeded, T data, string message)
        {
            var result = new Result<T> { Succeeded = succeeded, Data = data };
            if (!string.IsNullOrEmpty(message))
                result.Messages.Add(message);
            return result;
        }
    }
}
