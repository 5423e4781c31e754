/*
 * Drives one pooled moving item: it shows the item's sprite, plays a level-coloured run-line
 * particle effect, and enrolls or withdraws the item with the moving, earning and UI singletons.
 * Awake caches the transform and the renderer's starting sort order. A data setter must run before
 * any register, launch, removal or effect call, because they all read the stored item data. A
 * register or launch call adds the item to the moving manager, which is given the item's
 * PerCircleTime, and to the earning manager, then refreshes the profit-per-second text. The
 * remove, stop and unregister calls reverse this, and the pool methods hand the transform back
 * under the serialized pool key.
 */
using UnityEngine;

public class BasePlaneMoving : MonoBehaviour, IEffectHandle
{
	/// <summary>
	/// Set only by SetItemData or ApplyItemDataA/B. Until one of them runs it is null, so Register,
	/// every Launch/Remove method and every effect play call would throw a NullReferenceException
	/// on its Level or PerCircleTime.
	/// </summary>
	private ItemNodeData itemNodeData;

	[SerializeField]
	private PoolDefinitions.PoolKey _PoolId;

	[SerializeField]
	private SpriteRenderer _RendererItem;

	[SerializeField]
	[Header("Fx")]
	private ParticleSystem _FxRunLine;

	[SerializeField]
	[Header("Data")]
	private ColorData _ColorData;

	private int m_PlaneID;

	/// <summary>
	/// Sorting order the renderer had in the prefab, read once in Awake. Each data setter adds the
	/// item level to it instead of to the current value, so setting data again does not stack
	/// offsets.
	/// </summary>
	private int m_OriginalOrder;

	/// <summary>
	/// Cached in Awake. Every transform getter and pool return uses it, so calls made before Awake
	/// get null.
	/// </summary>
	private Transform m_ThisTransform;

	private void Awake()
	{
		InitParam();
	}

	private void InitParam()
	{
		m_ThisTransform = base.gameObject.transform;
		m_PlaneID = GetInstanceID();
		// Unity's bool conversion is false both for an unassigned reference and for a destroyed
		// renderer, so a missing renderer skips the sort-order capture and leaves the base at 0.
		if ((bool)_RendererItem)
		{
			m_OriginalOrder = _RendererItem.sortingOrder;
		}
	}

	/// <summary>
	/// Needs item data to be set first. The moving manager is given this object, the data, the
	/// level index and the lap time, and the earning manager is given the data through
	/// RegisterData.
	/// </summary>
	public void Register(int levelIndex)
	{
		Singleton<GameMovingManager>.Instance.RegisterMoving(this, itemNodeData, levelIndex, itemNodeData.PerCircleTime);
		Singleton<EarningManager>.Instance.RegisterData(itemNodeData);
		// Runs after the earning change in every enroll and withdraw sequence here, so the
		// refreshed text follows the change just made.
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	/// <summary>
	/// Same as UnRegister. It does not stop the particle effect, so call DisableFx on its own if
	/// the trail should end too.
	/// </summary>
	public void Stop()
	{
		UnRegister();
	}

	public void ReturnToPools()
	{
		// Does not unregister, so a registered item should go through Stop or a removal before it
		// returns to the pool, or the managers keep a reference to a pooled object.
		PoolManagerFacade.AddPoolInstance(_PoolId, m_ThisTransform);
	}

	public void SetItemData(ItemNodeData data, Sprite spriteItem)
	{
		itemNodeData = data;
		if ((bool)_RendererItem)
		{
			_RendererItem.sprite = spriteItem;
			// The item draws above lower levels of the same base. For example, a prefab order of
			// 10 and data.Level 3 give 13.
			_RendererItem.sortingOrder = m_OriginalOrder + data.Level;
		}
	}

	public Transform GetTransform()
	{
		return m_ThisTransform;
	}

	public void EnableFx()
	{
		if ((bool)_FxRunLine)
		{
			// MainModule is a struct, but in Unity its property setters write straight to the
			// particle system, so assigning startColor on this local copy takes effect.
			ParticleSystem.MainModule main = _FxRunLine.main;
			// Colour is looked up by item level through GetColorByLevel. Some of the PlayRunLineFx
			// variants below use GetColorByLevelFromOne instead.
			main.startColor = _ColorData.GetColorByLevel(itemNodeData.Level);
			_FxRunLine.Play();
		}
	}

	public void DisableFx()
	{
		if ((bool)_FxRunLine)
		{
			_FxRunLine.Stop();
		}
	}

	/// <summary>
	/// Reverses Register: it removes this object from the moving manager and its data from the
	/// earning manager through UnRegisterData, then refreshes the profit text.
	/// </summary>
	public void UnRegister()
	{
		Singleton<GameMovingManager>.Instance.UnRegisterMoving(this);
		Singleton<EarningManager>.Instance.UnRegisterData(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	/// <summary>
	/// StopRunLineFxA through H each act like DisableFx: they stop the trail if one is assigned and
	/// do nothing otherwise.
	/// </summary>
	public void StopRunLineFxA()
	{
		if ((bool)_FxRunLine)
		{
			_FxRunLine.Stop();
		}
	}

	public void StopRunLineFxB()
	{
		if ((bool)_FxRunLine)
		{
			_FxRunLine.Stop();
		}
	}

	public void StopRunLineFxC()
	{
		if ((bool)_FxRunLine)
		{
			_FxRunLine.Stop();
		}
	}

	public void StopRunLineFxD()
	{
		if ((bool)_FxRunLine)
		{
			_FxRunLine.Stop();
		}
	}

	public void StopRunLineFxE()
	{
		if ((bool)_FxRunLine)
		{
			_FxRunLine.Stop();
		}
	}

	public void StopRunLineFxF()
	{
		if ((bool)_FxRunLine)
		{
			_FxRunLine.Stop();
		}
	}

	public void StopRunLineFxG()
	{
		if ((bool)_FxRunLine)
		{
			_FxRunLine.Stop();
		}
	}

	public void StopRunLineFxH()
	{
		if ((bool)_FxRunLine)
		{
			_FxRunLine.Stop();
		}
	}

	public void PlayRunLineFxA()
	{
		if ((bool)_FxRunLine)
		{
			ParticleSystem.MainModule main = _FxRunLine.main;
			main.startColor = _ColorData.GetColorByLevel(itemNodeData.Level);
			_FxRunLine.Play();
		}
	}

	public void PlayRunLineFxB()
	{
		if ((bool)_FxRunLine)
		{
			ParticleSystem.MainModule main = _FxRunLine.main;
			main.startColor = _ColorData.GetColorByLevelFromOne(itemNodeData.Level);
			_FxRunLine.Play();
		}
	}

	public void PlayRunLineFxC()
	{
		if ((bool)_FxRunLine)
		{
			ParticleSystem.MainModule main = _FxRunLine.main;
			main.startColor = _ColorData.GetColorByLevelFromOne(itemNodeData.Level);
			_FxRunLine.Play();
		}
	}

	public void PlayRunLineFxD()
	{
		if ((bool)_FxRunLine)
		{
			ParticleSystem.MainModule main = _FxRunLine.main;
			main.startColor = _ColorData.GetColorByLevel(itemNodeData.Level);
			_FxRunLine.Play();
		}
	}

	public void PlayRunLineFxE()
	{
		if ((bool)_FxRunLine)
		{
			ParticleSystem.MainModule main = _FxRunLine.main;
			main.startColor = _ColorData.GetColorByLevel(itemNodeData.Level);
			_FxRunLine.Play();
		}
	}

	public void PlayRunLineFxF()
	{
		if ((bool)_FxRunLine)
		{
			ParticleSystem.MainModule main = _FxRunLine.main;
			main.startColor = _ColorData.GetColorByLevelFromOne(itemNodeData.Level);
			_FxRunLine.Play();
		}
	}

	public void PlayRunLineFxG()
	{
		if ((bool)_FxRunLine)
		{
			ParticleSystem.MainModule main = _FxRunLine.main;
			main.startColor = _ColorData.GetColorByLevelFromOne(itemNodeData.Level);
			_FxRunLine.Play();
		}
	}

	public void PlayRunLineFxH()
	{
		if ((bool)_FxRunLine)
		{
			ParticleSystem.MainModule main = _FxRunLine.main;
			main.startColor = _ColorData.GetColorByLevelFromOne(itemNodeData.Level);
			_FxRunLine.Play();
		}
	}

	public void PlayRunLineFxI()
	{
		if ((bool)_FxRunLine)
		{
			ParticleSystem.MainModule main = _FxRunLine.main;
			main.startColor = _ColorData.GetColorByLevel(itemNodeData.Level);
			_FxRunLine.Play();
		}
	}

	public void PlayRunLineFxJ()
	{
		if ((bool)_FxRunLine)
		{
			ParticleSystem.MainModule main = _FxRunLine.main;
			main.startColor = _ColorData.GetColorByLevel(itemNodeData.Level);
			_FxRunLine.Play();
		}
	}

	public void PlayRunLineFxK()
	{
		if ((bool)_FxRunLine)
		{
			ParticleSystem.MainModule main = _FxRunLine.main;
			main.startColor = _ColorData.GetColorByLevelFromOne(itemNodeData.Level);
			_FxRunLine.Play();
		}
	}

	public void ForwardRemoveA()
	{
		RemoveMovingA();
	}

	public void ForwardRemoveB()
	{
		RemoveMovingE();
	}

	public void ForwardRemoveC()
	{
		UnRegister();
	}

	public void ForwardRemoveD()
	{
		RemoveMovingF();
	}

	public void ForwardRemoveE()
	{
		RemoveMovingF();
	}

	public void ForwardRemoveF()
	{
		RemoveMovingD();
	}

	public void ForwardRemoveG()
	{
		RemoveMovingG();
	}

	public void ForwardRemoveH()
	{
		RemoveMovingA();
	}

	public void ForwardRemoveI()
	{
		RemoveMovingD();
	}

	public void ForwardRemoveJ()
	{
		UnRegister();
	}

	public void ForwardRemoveK()
	{
		RemoveMovingD();
	}

	/// <summary>
	/// RemoveMovingA, C, D, E and F run the same steps as UnRegister, releasing earning data
	/// through UnRegisterData.
	/// </summary>
	public void RemoveMovingA()
	{
		Singleton<GameMovingManager>.Instance.UnRegisterMoving(this);
		Singleton<EarningManager>.Instance.UnRegisterData(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	/// <summary>
	/// Unlike the others, this one releases the earning entry through RemoveItemByLevel.
	/// RemoveMovingG does the same.
	/// </summary>
	public void RemoveMovingB()
	{
		Singleton<GameMovingManager>.Instance.UnRegisterMoving(this);
		Singleton<EarningManager>.Instance.RemoveItemByLevel(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void RemoveMovingC()
	{
		Singleton<GameMovingManager>.Instance.UnRegisterMoving(this);
		Singleton<EarningManager>.Instance.UnRegisterData(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void RemoveMovingD()
	{
		Singleton<GameMovingManager>.Instance.UnRegisterMoving(this);
		Singleton<EarningManager>.Instance.UnRegisterData(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void RemoveMovingE()
	{
		Singleton<GameMovingManager>.Instance.UnRegisterMoving(this);
		Singleton<EarningManager>.Instance.UnRegisterData(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void RemoveMovingF()
	{
		Singleton<GameMovingManager>.Instance.UnRegisterMoving(this);
		Singleton<EarningManager>.Instance.UnRegisterData(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void RemoveMovingG()
	{
		Singleton<GameMovingManager>.Instance.UnRegisterMoving(this);
		Singleton<EarningManager>.Instance.RemoveItemByLevel(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void LaunchMovingA(int levelIndex)
	{
		Singleton<GameMovingManager>.Instance.RegisterMoving(this, itemNodeData, levelIndex, itemNodeData.PerCircleTime);
		Singleton<EarningManager>.Instance.AddItemWithRealEarning(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void LaunchMovingB(int levelIndex)
	{
		Singleton<GameMovingManager>.Instance.RegisterMoving(this, itemNodeData, levelIndex, itemNodeData.PerCircleTime);
		Singleton<EarningManager>.Instance.AddItemWithRealEarning(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void LaunchMovingC(int levelIndex)
	{
		Singleton<GameMovingManager>.Instance.RegisterMoving(this, itemNodeData, levelIndex, itemNodeData.PerCircleTime);
		Singleton<EarningManager>.Instance.AddItemWithSecondaryBonus(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void LaunchMovingD(int levelIndex)
	{
		Singleton<GameMovingManager>.Instance.RegisterMoving(this, itemNodeData, levelIndex, itemNodeData.PerCircleTime);
		Singleton<EarningManager>.Instance.AddItemWithPrimaryBonus(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void LaunchMovingE(int levelIndex)
	{
		Singleton<GameMovingManager>.Instance.RegisterMoving(this, itemNodeData, levelIndex, itemNodeData.PerCircleTime);
		Singleton<EarningManager>.Instance.AddItemWithSecondaryBonus(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void LaunchMovingF(int levelIndex)
	{
		Singleton<GameMovingManager>.Instance.RegisterMoving(this, itemNodeData, levelIndex, itemNodeData.PerCircleTime);
		Singleton<EarningManager>.Instance.AddItemWithSenaryBonus(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void LaunchMovingG(int levelIndex)
	{
		Singleton<GameMovingManager>.Instance.RegisterMoving(this, itemNodeData, levelIndex, itemNodeData.PerCircleTime);
		Singleton<EarningManager>.Instance.AddItemWithPrimaryBonus(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void LaunchMovingH(int levelIndex)
	{
		Singleton<GameMovingManager>.Instance.RegisterMoving(this, itemNodeData, levelIndex, itemNodeData.PerCircleTime);
		Singleton<EarningManager>.Instance.AddItemWithRealEarning(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	public void LaunchMovingI(int levelIndex)
	{
		Singleton<GameMovingManager>.Instance.RegisterMoving(this, itemNodeData, levelIndex, itemNodeData.PerCircleTime);
		Singleton<EarningManager>.Instance.AddItemWithTertiaryBonus(itemNodeData);
		Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
	}

	/// <summary>
	/// Same steps as SetItemData: the stored data is replaced and the sort order is rebuilt from
	/// the prefab base plus the new level.
	/// </summary>
	public void ApplyItemDataA(ItemNodeData data, Sprite spriteItem)
	{
		itemNodeData = data;
		if ((bool)_RendererItem)
		{
			_RendererItem.sprite = spriteItem;
			_RendererItem.sortingOrder = m_OriginalOrder + data.Level;
		}
	}

	public void ApplyItemDataB(ItemNodeData data, Sprite spriteItem)
	{
		itemNodeData = data;
		if ((bool)_RendererItem)
		{
			_RendererItem.sprite = spriteItem;
			_RendererItem.sortingOrder = m_OriginalOrder + data.Level;
		}
	}

	/// <summary>
	/// GetItemTransformA through G all return the transform cached in Awake, the same object as
	/// GetTransform.
	/// </summary>
	public Transform GetItemTransformA()
	{
		return m_ThisTransform;
	}

	public Transform GetItemTransformB()
	{
		return m_ThisTransform;
	}

	public Transform GetItemTransformC()
	{
		return m_ThisTransform;
	}

	public Transform GetItemTransformD()
	{
		return m_ThisTransform;
	}

	public Transform GetItemTransformE()
	{
		return m_ThisTransform;
	}

	public Transform GetItemTransformF()
	{
		return m_ThisTransform;
	}

	public Transform GetItemTransformG()
	{
		return m_ThisTransform;
	}

	/// <summary>
	/// ReturnItemToPoolA through E match ReturnToPools. None of them unregisters the item or stops
	/// its effect first.
	/// </summary>
	public void ReturnItemToPoolA()
	{
		PoolManagerFacade.AddPoolInstance(_PoolId, m_ThisTransform);
	}

	public void ReturnItemToPoolB()
	{
		PoolManagerFacade.AddPoolInstance(_PoolId, m_ThisTransform);
	}

	public void ReturnItemToPoolC()
	{
		PoolManagerFacade.AddPoolInstance(_PoolId, m_ThisTransform);
	}

	public void ReturnItemToPoolD()
	{
		PoolManagerFacade.AddPoolInstance(_PoolId, m_ThisTransform);
	}

	public void ReturnItemToPoolE()
	{
		PoolManagerFacade.AddPoolInstance(_PoolId, m_ThisTransform);
	}
}
