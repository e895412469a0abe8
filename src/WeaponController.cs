using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the selected hot-bar item and uses it. A tool or weapon attacks, gathers or knocks down
/// what it is usable with; food, drink, pills and brews are consumed; a deployable is placed in
/// front of the player. One use runs at a time, for the item's fire time.
/// </summary>
public class WeaponController : MonoBehaviour {

	public static WeaponController instance;

	public float EnemyDamageMultiplier = 1f;
	public float TimeToEndBonusDamage;
	public GameObject WorldMapObject;
	public GameObject WorldMapPaperObject;
	public bool isFiring;

	private const int HitDamage = 10;
	private const int ToolWearPerHit = 10;
	private const float HandFireTime = 1f;
	private const float MeleeReach = 3f;
	private const float BowReach = 30f;
	private const float DeployDistance = 3f;
	private static readonly List<string> HandTags = new List<string> { "enemy" };

	private float fireEndTime;
	private Animator firingAnimator;
	private string firingAnimationState = string.Empty;

	void Awake () {
		instance = this;
	}

	/// <summary>Holds the hot-bar item chosen when the game was left.</summary>
	void Start () {
		UIFunctions.RefreshConstantInventory();
		WearWeapon(InventoryItemFunctions.GetSelectedConstantInventoryItem());
	}

	void Update () {
		if(isFiring && Time.time > fireEndTime){
			isFiring = false;
			if(firingAnimator != null && firingAnimationState != string.Empty){
				firingAnimator.SetFloat(firingAnimationState, 0f);
			}
		}
	}

	/// <summary>
	/// Shows the item's "WORN_" model, the crosshair for a bow and the map for the "World map"
	/// (both only while no window is open), and sets the action buttons for it.
	/// </summary>
	public void WearWeapon(Inventory_Item _item){
		GameObject player = GameObject.FindWithTag("Player");
		if(player != null && player.GetComponentInChildren<WeaponHolder>() != null){
			player.GetComponentInChildren<WeaponHolder>().WeapWeapon(_item);
		}

		MainMenuManager menu = GameObject.Find("_Manager").GetComponent<MainMenuManager>();
		if(menu.CrosshairObject != null){
			menu.CrosshairObject.SetActive(!menu.anyWindowOpen && _item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Bow);
		}
		if(WorldMapObject != null){
			WorldMapObject.SetActive(!menu.anyWindowOpen && _item.ItemName == "World map");
			WorldMapPaperObject.SetActive(!menu.anyWindowOpen && _item.ItemName == "World map");
		}

		UIFunctions.DoActionButtonDisplay(_item);
	}

	/// <summary>
	/// Uses the held item. The secondary use is a tool's second attack (a kick), or a kick with
	/// bare hands; food, drink and deployables have none.
	/// </summary>
	public void UseWeapon(bool _isSecondary){
		GameObject player = GameObject.FindWithTag("Player");
		if(isFiring || player == null){
			return;
		}
		Inventory_Item item = InventoryItemFunctions.GetSelectedConstantInventoryItem();
		Inventory_Item.InventoryItemType type = item.InventoryItemTypeObject;

		if(type == Inventory_Item.InventoryItemType.Tool || type == Inventory_Item.InventoryItemType.Bow || type == Inventory_Item.InventoryItemType.Gun){
			if(!_isSecondary){
				item.setAnimParam();
				Attack(player, item, item.WeaponAnimationState, item.animParam, item.fireTime, item.TagsUsableWith, true);
			}else if(item.WeaponSecondaryAnimationState != string.Empty){
				Attack(player, item, item.WeaponSecondaryAnimationState, 1f, item.secondaryFireTime, HandTags, false);
			}
		}else if(_isSecondary){
			if(type != Inventory_Item.InventoryItemType.ConsumableFood && type != Inventory_Item.InventoryItemType.ConsumableDrink && type != Inventory_Item.InventoryItemType.Deployable){
				Attack(player, item, "Kicking", 1f, HandFireTime, HandTags, false);
			}
		}else if(type == Inventory_Item.InventoryItemType.ConsumableFood){
			PlayerFunctions.AddPlayerHunger(item.HungerHealAmount);
			ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You ate") + " " + item.ItemName + ".");
			UseUp(item);
		}else if(type == Inventory_Item.InventoryItemType.ConsumableDrink){
			PlayerFunctions.AddPlayerThirst(item.HungerHealAmount);
			if(item.ItemName == "Steel bowl of water"){
				ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You consumed water") + ".");
			}
			UseUp(item);
		}else if(type == Inventory_Item.InventoryItemType.ConsumableEffect){
			if(item.InventoryItemConsumableEffectType == Inventory_Item.ConsumableEffectType.Radiation){
				PlayerFunctions.SetRadiationResistTime(Time.time + item.ConsumableEffectTime);
			}else{
				BrewsController.DoBrewEffect(item);
			}
			UseUp(item);
		}else if(type == Inventory_Item.InventoryItemType.Deployable){
			Deploy(player.transform, item);
		}else{
			Attack(player, item, "Punching", 1f, HandFireTime, HandTags, false);
		}
	}

	/// <summary>
	/// An item use (not a punch or kick) costs the item's stamina, wears it on a hit and gives its
	/// experience to the skill the hit trains. A bow shoots the first arrow in the bag.
	/// </summary>
	void Attack(GameObject _player, Inventory_Item _item, string _state, float _animValue, float _time, List<string> _tags, bool _isItemUse){
		float multiplier = 1f;
		float reach = MeleeReach;
		if(_isItemUse){
			multiplier = _item.DamageMultiplier;
			if(_item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Bow){
				Inventory_Item arrow = InventoryItemFunctions.CheckForFirstItemByItemAmmoType(Inventory_Item.InventoryAmmoType.Arrow);
				if(arrow.ItemName == "empty"){
					ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You have no ammo to use this") + ".");
					return;
				}
				InventoryItemFunctions.RemoveAnAmmo(arrow.ItemName);
				multiplier *= arrow.DamageMultiplier;
				reach = BowReach;
			}
			PlayerFunctions.AddPlayerStamina(_item.fireStaminaCost);
			UIFunctions.UpdatePlayerProgressBars();
		}

		StartFiring(_player.GetComponent<Animator>(), _state, _animValue, _time);

		string skill = null;
		GameObject target = FindTarget(_player.transform, _tags, reach);
		if(target != null){
			skill = HitTarget(target, multiplier);
		}else if(_isItemUse && _item.InventoryItemLootToolType == Inventory_Item.InventoryLootToolType.Shovel && GameObject.Find("_WorldManager") != null){
			if(GiveItem(GameObject.Find("_WorldManager").GetComponent<WorldManager>().ItemToCollectWhenDigging)){
				skill = "Mining";
			}
		}

		if(skill == null || !_isItemUse){
			return;
		}
		if(_item.ItemDegradable){
			InventoryItemFunctions.DamageUseInventoryItem(ToolWearPerHit);
		}
		if(skill != string.Empty && _item.ExperienceGainAmount > 0){
			PlayerLevelFunctions.AddPlayerExperience(skill, _item.ExperienceGainAmount);
		}
	}

	/// <summary>
	/// The player's current target when the use works on it, else the nearest object in front
	/// within reach with a usable tag (building pieces, which the hit collider does not track, and
	/// a bow's far targets).
	/// </summary>
	GameObject FindTarget(Transform _player, List<string> _tags, float _reach){
		GameObject hitCollider = GameObject.Find("PlayerHitCollider");
		if(hitCollider != null){
			GameObject current = hitCollider.GetComponent<PlayerHitColliderInteractionController>().currentCollidingObject;
			if(current != null && _tags.Contains(current.tag)){
				return current;
			}
		}

		GameObject target = null;
		float nearest = _reach;
		foreach(string tag in _tags){
			foreach(GameObject candidate in GameObject.FindGameObjectsWithTag(tag)){
				float distance = Vector3.Distance(_player.position, candidate.transform.position);
				if(distance <= nearest && Vector3.Dot(candidate.transform.position - _player.position, _player.forward) > 0f){
					target = candidate;
					nearest = distance;
				}
			}
		}
		return target;
	}

	/// <summary>
	/// Returns the skill the hit trains (empty for a building piece), or null when the target took
	/// nothing. A tree, rock or cactus gives the item its InworldItem names.
	/// </summary>
	string HitTarget(GameObject _target, float _multiplier){
		if(_target.GetComponent<MobHealth>() != null){
			if(_target.GetComponent<MobBrain>().IsDead){
				return null;
			}
			if(Time.time < TimeToEndBonusDamage){
				_multiplier *= EnemyDamageMultiplier;
			}
			_target.GetComponent<MobHealth>().GetHit((int)(HitDamage * _multiplier));
			return "Hunting";
		}
		if(_target.tag == "tree" || _target.tag == "cactus" || _target.tag == "rock"){
			if(_target.GetComponent<InworldItem>() == null || !GiveItem(_target.GetComponent<InworldItem>().ItemName)){
				return null;
			}
			return _target.tag == "rock" ? "Mining" : "Lumbering";
		}
		if(_target.transform.root.GetComponent<BuildingDamageObject>() != null){
			_target.transform.root.GetComponent<BuildingDamageObject>().UseObject();
			return string.Empty;
		}
		return null;
	}

	bool GiveItem(string _itemName){
		Inventory_Item item = InventoryItemList.getItemClass(_itemName);
		if(item.ItemName == "empty" || InventoryItemFunctions.AddItemToInventory(item) == null){
			return false;
		}
		ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You got") + " " + item.ItemAmount + " " + item.ItemName + ".");
		return true;
	}

	/// <summary>
	/// Takes one from the held stack; a reusable item (a bowl of water) turns into its empty self.
	/// </summary>
	void UseUp(Inventory_Item _item){
		InventoryItemFunctions.DamageUseInventoryItem(1);
		UIFunctions.UpdatePlayerProgressBars();
		StartFiring(null, string.Empty, 0f, _item.fireTime);
	}

	/// <summary>
	/// Places Resources "Prefabs/Deployed/Deployed_&lt;ItemName&gt;" in front of the player, facing
	/// the same way, saves it as a new deploy and takes the item from the bag.
	/// </summary>
	void Deploy(Transform _player, Inventory_Item _item){
		GameObject prefab = (GameObject)Resources.Load("Prefabs/Deployed/Deployed_" + _item.ItemName, typeof(GameObject));
		if(prefab == null){
			return;
		}
		GameObject deployed = (GameObject)Instantiate(prefab, _player.position + _player.forward * DeployDistance, Quaternion.Euler(0f, _player.eulerAngles.y, 0f));
		deployed.GetComponentInChildren<DeploySaving>().SaveNewDeploy();
		InventoryItemFunctions.DamageUseInventoryItem(1);
		StartFiring(null, string.Empty, 0f, _item.fireTime);
	}

	void StartFiring(Animator _animator, string _state, float _animValue, float _time){
		isFiring = true;
		fireEndTime = Time.time + (_time > 0f ? _time : HandFireTime);
		firingAnimator = _animator;
		firingAnimationState = _state;
		if(_animator != null && _state != string.Empty){
			_animator.SetFloat(_state, _animValue);
		}
	}
}
