/*
 * Outcome kinds; data outcomes tell online success apart from backup success.
 */
namespace PelroLio
{
    public enum OutcomeDataEvents { onlineSuccess, backupSuccess, error }

    public enum OutcomeEvents { success, error }
}
