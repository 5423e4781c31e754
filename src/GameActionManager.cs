/*
 * Drives reward feedback and progression. Pooled coin and diamond pickups scale in, fly to a
 * target and go back to their pools, with a firework and a sound when each one lands. Experience,
 * level and the timed coin multiplier are updated in PlayerData, saved, and passed on to other
 * managers. SetExp calls LevelUp once the experience threshold is reached.
 */
using DG.Tweening;
using UnityEngine;

public class GameActionManager : Singleton<GameActionManager>
{
    public void InstanceFxFireWork(Vector3 position)/// InstanceFxFireWork 
    {
        Transform firework = PoolManagerFacade.GetPoolInstance(PoolDefinitions.PoolKey.FxExplose_Firework, false);
        // If the pool returns nothing, the method does nothing and no firework is shown.
        if (firework == null)
        {
            return;
        }
        firework.transform.position = position;
        firework.gameObject.SetActive(true);
    }
    public void SetExp(int amount)/// SetExp 
    {
        // When the level already equals the cap, the amount is dropped and not stored.
        if (PlayerData.Level == GameBalance.CollectedBoxes)
        {
            return;
        }
        PlayerData.Exp += amount;
        // At most one level-up happens per call. For example, with Exp 90, amount 30 and threshold
        // 100, Exp becomes 120, then 20, and LevelUp runs once. Any remainder still above the
        // threshold waits for the next call.
        if (PlayerData.Exp >= AudioSettings.SelectedIndex)
        {
            PlayerData.Exp -= AudioSettings.SelectedIndex;
            LevelUp();
        }
        PlayerData.SaveExp();
    }
    public void InstanceFxCoins(Vector3 startPosition, Vector3 target, int count, System.Action onComplete)/// InstanceFxCoins 
    {
        // A count of zero or less spawns nothing, and onComplete is never called.
        for (int i = 0; i < count; i++)
        {
            var coin = PoolManagerFacade.GetPoolInstance(PoolDefinitions.PoolKey.FxItem_Coins, true);
            if (coin == null)
            {
                // A skipped index is not retried. onComplete is only called from the tween of
                // index count - 1.
                continue;
            }
            // The x and y offsets each fall between -2 and 2. z is always 0.
            coin.transform.position = new Vector3(startPosition.x + Random.Range(2f, -2f), startPosition.y + Random.Range(2f, -2f));
            coin.transform.localScale = Vector3.zero;
            bool isLast = i == count - 1;
            coin.transform
                .DOScale(1f, 0.1f)
                .SetEase(Ease.OutBack)
                .SetDelay(i * 0.2f / 3f)
                .OnComplete(() =>
                {
                    coin.DOMove(target, 0.5f, false)
                        .SetDelay(0.1f)
                        .SetEase(Ease.InBack)
                        .OnComplete(() =>
                        {
                            // The coin goes back to the pool before its landing position is used
                            // for the firework.
                            PoolManagerFacade.AddPoolInstance(PoolDefinitions.PoolKey.FxItem_Coins, coin);
                            Singleton<GameActionManager>.Instance.InstanceFxFireWork(coin.position);
                            if (isLast && onComplete != null)
                            {
                                onComplete();
                            }
                            AnalyticsTracker.PlaySound(Singleton<GameActionManager>.Instance, AudioDefinitions.SoundEvent.Coins);
                        });
                })
                .SetEase(Ease.InBack);
        }
    }
    public void InstanceFxDiamonds(Vector3 startPosition, Vector3 target, int count, System.Action onComplete = null)/// InstanceFxDiamonds 
    {
        // At most 10 diamonds fly, whatever the requested count.
        count = Mathf.Clamp(count, 0, 10);
        for (int i = 0; i < count; i++)
        {
            var diamond = PoolManagerFacade.GetPoolInstance(PoolDefinitions.PoolKey.FxItem_Diamond, true);
            if (diamond == null)
            {
                continue;
            }
            diamond.transform.position = new Vector3(startPosition.x + Random.Range(2f, -2f), startPosition.y + Random.Range(2f, -2f));
            diamond.transform.localScale = Vector3.zero;
            bool isLast = i == count - 1;
            diamond.transform
                .DOScale(1f, 0.2f)
                .SetEase(Ease.OutBack)
                .SetDelay(i * 0.2f / 3f)
                .OnComplete(() =>
                {
                    // Diamonds move more slowly than coins: a 1 s flight after a 0.2 s pause,
                    // against 0.5 s after 0.1 s.
                    diamond.DOMove(target, 1f, false)
                        .SetDelay(0.2f)
                        .SetEase(Ease.InBack)
                        .OnComplete(() =>
                        {
                            PoolManagerFacade.AddPoolInstance(PoolDefinitions.PoolKey.FxItem_Diamond, diamond);
                            Singleton<GameActionManager>.Instance.InstanceFxFireWork(diamond.position);
                            AnalyticsTracker.PlaySound(Singleton<GameActionManager>.Instance, AudioDefinitions.SoundEvent.Diamonds);
                            if (isLast && onComplete != null)
                            {
                                onComplete();
                            }
                        });
                })
                .SetEase(Ease.InBack);
        }
    }
    public void LevelUp()/// LevelUp 
    {
        // The level is clamped, so it stays at or below GameBalance.CollectedBoxes.
        PlayerData.Level = Mathf.Clamp(PlayerData.Level + 1, 0, GameBalance.CollectedBoxes);
        PlayerData.SaveLevel();
        // Every refresh below runs after PlayerData.Level has been set and saved, so it sees the
        // new level.
        Singleton<UIGameManager>.Instance.UpdateTextLevel();
        Singleton<ApplicationManager>.Instance.LoadLevelParameter();
        Singleton<GameManager>.Instance.InstanceBaseActive();
        Singleton<GameManager>.Instance.InstanceBase();
        Singleton<GameManager>.Instance.UpdateBaseActiveForEarning();
        Singleton<GameManager>.Instance.UpdateFreeList();
    }
    public void SetMultiRewardCoins(int amount)/// SetMultiRewardCoins 
    {
        // The start timestamp is stored only when no time remained before this call, so adding
        // time to an active multiplier keeps its original start.
        if (PlayerData.TotalMultiRewardTime == 0)
        {
            PlayerData.MultiRewardCoins = HelperUnits.GetUtcTimestampInvariant();
            PlayerData.SaveMultiRewardCoins();
        }
        // Total time is kept between 0 and 120. For example, 100 plus 30 gives 120, and a negative
        // amount can bring it to 0.
        PlayerData.TotalMultiRewardTime = Mathf.Clamp(PlayerData.TotalMultiRewardTime + amount, 0, 120);
        PlayerData.SaveTotalMultiRewardTime();
        if (PlayerData.TotalMultiRewardTime > 0)
        {
            // The factor is the equipment percentage plus 1, so 0.5 gives 1.5. It is set to 0 when
            // no time remains.
            AudioSettings.ScaleFactor = Singleton<EquipmentManager>.Instance.GetPercents(EquipmentKeys.AbilityKind.MultiRewardCoins) + 1f;
        }
        else
        {
            AudioSettings.ScaleFactor = 0f;
        }
        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUIEquipments, EquipmentKeys.GetKey(EquipmentKeys.AbilityKind.MultiRewardCoins));
    }
}
