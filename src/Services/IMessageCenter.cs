/*
 * Declares three awaitable dialogs: an alert with a bool answer, a plain message, and a text
 * prompt.
 */
using System.Threading.Tasks;

namespace LanmeVex.Services
{
    public interface IMessageCenter
    {
        Task<bool> DisplayAlert(string Title, string Message);
        Task DisplayMessage(string Title, string Message);
        Task<string> DisplayPromptMessage(string Title, string Message);
    }
}
