/*
 * Declares a command that takes a new POS serial and returns a DomainCommandResult, which holds a
 * success flag, a typed payload and a message, all fixed once in the constructor.
 */
namespace Garvifen.Dispatcher.Domain.Features
{
    public interface IUpdatePaymentMethodsDomainCommand
    {
        DomainCommandResult<int> Execute(string newPosSerial);
    }

    public class DomainCommandResult<T>
    {
        public DomainCommandResult(bool success, T data, string message)
        {
            Success = success;
            Data = data;
            Message = message;
        }

        public bool Success { get; }

        public T Data { get; }

        public string Message { get; }
    }
}
