/*
 * Result types expose a status through IHasStatus, and ResultCallback receives such a result.
 */
namespace Com.Google.Android.Gms.Common.Api
{
    public interface IHasStatus
    {
        IStatus getStatus();
    }
	public interface ResultCallback<R> where R : IHasStatus
	{
		void onResult(R result);
	}
}
