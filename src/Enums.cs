/// <summary>
/// All AnimalTypes of the game.
/// </summary>
public enum AnimalType
{
	/// <summary>
	/// None and All sit below Lion, the first real species, and code that picks species runs from
	/// Lion up to COUNT exclusive, so a new species must go before COUNT. All is also the catch-all
	/// key for the healed-animals achievement, and a bought All counts as owning every species in
	/// WorldMap.CheckInApp.
	/// </summary>
	None
	,All
	,Lion
	,Hippo
	,Elephant
	,Zebra
	,Rhino
	,COUNT
}

/// <summary>
/// Defines Camera Position
/// </summary>
public enum CameraType
{
	Default,
	DefaultStationary,
	Standing,
	Sleeping,
	Back,
	Mouth,
	Stomach,
	Behind
}

/// <summary>
/// Defines CoinType
/// </summary>
public enum CoinType
{
	/// <summary>
	/// A collected Money coin adds to the saved "money" value and an XP coin to "xp" in
	/// HospitalMovie.AddCoin.
	/// </summary>
	Money,
	XP
}

/// <summary>
/// Defines the region of the worldmap
/// </summary>
public enum Continent
{
	/// <summary>
	/// Stored as its integer under the "continent" preference and by name in the "floors_" keys, so
	/// reordering or renaming breaks saved progress.
	/// </summary>
	Africa,
	Alaska,
	Europe,
	COUNT
}

/// <summary>
/// Defines the available decoration items in the game.
/// Using the restriction "deco_continent_item".
/// 
/// Attention: This must match the index of the same named frames in the flash movie!
/// </summary>
public enum DecoItem
{
	/// <summary>
	/// Deco prices and unlock levels derive from these numbers: item i costs 20 * i and unlocks at
	/// level 1 + i / 5, so deco_africa_giraf (9) costs 180 and unlocks at level 2.
	/// </summary>
	NONE 			= 0 ,
	/// <summary>
	/// Numbering must stay contiguous from 1, because the deco list is built for 1 up to COUNT
	/// minus one and looked up at value minus one.
	/// </summary>
	deco_africa_aloe			= 1 ,
	deco_africa_baskets			= 2 ,
	deco_africa_cactus			= 3 ,
	deco_africa_caveart			= 4 ,
	deco_africa_ceilingfan		= 5 ,
	deco_africa_desertrose  		= 6 ,
	deco_africa_drums			= 7 ,
	deco_africa_fruits			= 8 ,
	deco_africa_giraf			= 9 ,
	deco_africa_jug				= 10,
	deco_africa_jugchain		= 11,
	deco_africa_mask1			= 12,
	deco_africa_mask2			= 13,
	deco_africa_oillamp 		= 14,
	deco_africa_palmtree		= 15,
	deco_africa_rug1			= 16,
	deco_africa_rug2			= 17,
	deco_africa_torch			= 18,
	deco_africa_totempole   	= 19,
	deco_africa_windxylophone	= 20,
	/// <summary>
	/// COUNT bounds the loop that builds the deco list; member names also form the "BuyDeco_"
	/// achievement keys.
	/// </summary>
	COUNT
}

/// <summary>
/// All evend days that have a special script playing on them.
/// </summary>
public enum EventDay
{
	/// <summary>
	/// NormalDay is passed when a new calendar day starts on the world map; the name only goes to
	/// the log.
	/// </summary>
	NormalDay,
	DebugEvent,
	AttackOfTheKillerPenguinZombies
}

/// <summary>
/// Defines the all Floor Types
/// </summary>
public enum FloorType
{
	/// <summary>
	/// Bought floors are saved as comma-separated names and read back with Enum.Parse, so renaming
	/// a member invalidates saved buildings.
	/// </summary>
	None,
	Entrance,
	Roof,
	/// <summary>
	/// Examination to Surgery plus WaitRoom form the buyable list, priced at 100 times the position
	/// in that list, so Examination costs 100 and WaitRoom 700.
	/// </summary>
	Examination,
	Stationary,
	XRay,
	Ultrasonic,
	Laboratory,
	Surgery,
	Base,
	WaitRoom,
	COUNT
}


/// <summary>
/// Defines the available Level Types
/// </summary>
public enum LevelType
{
	/// <summary>
	/// Names double as scene names passed to Application.LoadLevel, so WorldMap and SideView must
	/// match the scene names.
	/// </summary>
	StartScreen,
	WorldMap,
	SideView,
	RoomView
}

/// <summary>
/// Defines the current movement state of animals
/// (WaypointSystem.cs)
/// </summary>
public enum MovementState
{
	WrongFloor,
	Walking,
	IdleInCorrectFloor,
	/// <summary>
	/// Only animals in this state get a movement icon and fulfil WalkingAnimalsSpawned; clicking
	/// the icon switches them to Walking.
	/// </summary>
	WaitingAtEntrance,
	WaitingLeftRoom
}

[System.Serializable]
public enum QuestState
{
	Starting,
	InProgress,
	Finished,
	COUNT
}

/// <summary>
/// Refers to StatusMovie's frame names.
/// </summary>
public enum StatusIcon
{
	NONE 								= 0 ,
	symptom_debug						= 1 ,
	symptom_itchiness					= 2 ,
	symptom_halitosis					= 3 ,
	symptom_stomachache 				= 4 ,
	symptom_breathingdifficulties	    = 5 ,
	symptom_pain					    = 6 ,
	diagnosis_abscess					= 7 ,
	diagnosis_acne						= 8 ,
	diagnosis_arthropathy				= 9 ,
	diagnosis_bonefracture				= 10,
	diagnosis_calculus					= 11,
	diagnosis_caries					= 12,
	diagnosis_chill						= 13,
	diagnosis_dander					= 14,
	diagnosis_diarrhea					= 15,
	diagnosis_dermatophyte				= 16,
	diagnosis_flea						= 17,
	diagnosis_foreignobject 			= 18,
	/// <summary>
	/// Set once a patient's last treatment item has been used.
	/// </summary>
	diagnosis_healthy					= 19,
	diagnosis_heartburn					= 20,
	diagnosis_heartdisease				= 21,
	diagnosis_intestinalparasite	    = 22,
	diagnosis_mange						= 23,
	diagnosis_plaque					= 24,
	diagnosis_pneumonia					= 25,
	diagnosis_pregnancy					= 26,
	diagnosis_stomachflu				= 27,
	diagnosis_stomatitis				= 28,
	diagnosis_thorn						= 29,
	diagnosis_tick						= 30,
	diagnosis_toxication				= 31,
	diagnosis_wound						= 32,
	diagnosis_unhealthy					= 33,
	diagnosis_blockedtrunk				= 34,
	diagnosis_hairball					= 35,
	diagnosis_hornfracture				= 36,
	diagnosis_toecrack					= 37,
}

/// <summary>
/// For Treatments implemented by Scaleform: keys for animations. For Treatments implemented by Unity: Locks and unlock the StrokePanel.
/// </summary>
public enum StrokeGameAni
{
	/// <summary>
	/// Each name prefixed with "Minigame_" is the achievement key counted whenever its animation is
	/// shown, so a rename changes which achievements count it.
	/// </summary>
	NONE 											= 0 ,
	ExaminationAbscess								= 1 ,
	ExaminationAcne									= 2 ,
	ExaminationArthropathy							= 3 ,
	ExaminationBlockedtrunk							= 4 ,
	ExaminationBonefracture							= 5 ,
	ExaminationCalculus								= 6 ,
	ExaminationCaries								= 7 ,
	ExaminationChill								= 8 ,
	ExaminationDermatophyte							= 9 ,
	ExaminationDiarrhea								= 10,
	ExaminationFlea									= 11,
	ExaminationForeignobject						= 12,
	ExaminationHairball								= 13,
	ExaminationHeartburn							= 14,
	ExaminationHeartdisease							= 15,
	ExaminationHornfracture							= 16,
	ExaminationIntestinalparasite    				= 17,
	ExaminationMange								= 18,
	ExaminationPlaque								= 19,
	ExaminationPneumonia							= 20,
	ExaminationPregnancy							= 21,
	ExaminationStomachflu							= 22,
	ExaminationStomatitis							= 23,
	ExaminationThorn								= 24,
	ExaminationTick									= 25,
	ExaminationToecrack								= 26,
	ExaminationToxication							= 27,
	ExaminationWound								= 28,
	LaboratoryBloodsample							= 29,
	LaboratoryBloodsampleBandaid					= 30,
	LaboratorySalivasample							= 31,
	LaboratorySkinsampleDermatophyte				= 32,
	LaboratorySkinsampleMange						= 33,
	LaboratoryStoolsample							= 34,
	SurgeryAbscessShaver							= 35,
	SurgeryAbscessScalpel							= 36,
	SurgeryAbscessGermicide							= 37,
	SurgeryAbscessBandage							= 38,
	SurgeryBlockedtrunkPlunger						= 39,
	SurgeryBlockedtrunkTube							= 40,
	SurgeryBlockedtrunkBandage						= 41,
	SurgeryBonefractureScalpel						= 42,
	SurgeryBonefractureImplant						= 43,
	SurgeryBonefractureStitch			     		= 44,
	SurgeryBonefractureGermicide		     		= 45,
	SurgeryBonefractureBandage			     		= 46,
	SurgeryCalculusDentalinstruments    			= 47,
	SurgeryCariesDentaldrill			    		= 48,
	SurgeryCariesInlay					    		= 49,
	SurgeryForeignobjectScalpel			    		= 50,
	SurgeryForeignobjectForceps			    		= 51,
	SurgeryForeignobjectStitch			   			= 52,
	SurgeryForeignobjectGermicide		    		= 53,
	SurgeryForeignobjectBandage			    		= 54,
	SurgeryWoundStitch					    		= 55,
	SurgeryWoundGermicide				    		= 56,
	SurgeryWoundBandaid					    		= 57,
	StationaryAbscessBandage			    		= 58,
	StationaryBlockedtrunkBandage			 		= 59,
	StationaryBonefractureBandage		     		= 60,
	StationaryForeignobjectBandage			   		= 61,
	StationaryScales					     		= 62,
	StationaryToecrackBandage			    		= 63,
	StationaryWoundBandage				    		= 64,
	UltrasonicHeartdisease				    		= 65,
	UltrasonicPregnancy					    		= 66,
	XrayArthropathy						     		= 67,
	XrayBlockedtrunk					     		= 68,
	XrayBonefracture				         		= 69,
	XrayCaries							     		= 70,
	XrayForeignobject					    		= 71,
	XrayPneumonia						     		= 72,
	XrayToxication						     		= 73,
	/// <summary>
	/// TreatmentInjection and TreatmentEcg are counted together by the treatment minigame
	/// achievement.
	/// </summary>
	TreatmentInjection						     	= 74,
	TreatmentEcg							    	= 75,
	TreatmentAcne						     		= 76,
	TreatmentArthropathy				     		= 77,
	TreatmentChill						     		= 78,
	TreatmentDermatophyte				     		= 79,
	TreatmentFlea						     		= 80,
	TreatmentHornfractureRasp			     		= 81,
	TreatmentHornfractureBandage			 		= 82,
	TreatmentMangeForceps				     		= 83,
	TreatmentMangeTube					     		= 84,
	TreatmentPlaque						     		= 85,
	TreatmentStomatitis					     		= 86,
	TreatmentThorn						     		= 87,
	TreatmentThornBandaid				     		= 88,
	TreatmentThornGermicide				     		= 89,
	TreatmentTick						     		= 90,
	TreatmentTickBandaid				     		= 91,
	TreatmentToecrackRasp				     		= 92,
	TreatmentToecrackTube				     		= 93,
	TreatmentToecrackBandage			     		= 94,
	TreatmentBananaRemoveMe				     		= 95,
	COUNT
}

public enum StrokeGameType
{
	/// <summary>
	/// Treatment items are all created with Tap, deco items with NONE.
	/// </summary>
	NONE,
	UNUSED_GestureFollowPath,
	StrokeArea,
	Tap,
	TapAndHold,
	DrawLine
}

/// <summary>
/// contains the items used during treatments
/// </summary>
public enum TreatmentItem
{
	/// <summary>
	/// Values must stay contiguous from 0: the treatment item list is built by looping up to
	/// item_implant and is indexed by the enum value.
	/// </summary>
	item_anestheticinjection = 0 ,
	item_bandage			 = 1 ,
	item_bandaid			 = 2 ,
	item_dentalinstruments   = 3 ,
	item_ecg				 = 4 ,
	item_forceps			 = 5 ,
	item_germicide			 = 6 ,
	item_magnifier			 = 7 ,
	item_otoscope			 = 8 ,
	item_petridish			 = 9 ,
	item_pills				 = 10,
	item_pillstripe		     = 11,
	item_salivasample        = 12,
	item_scales              = 13,
	item_scalpel             = 14,
	item_shaver              = 15,
	item_stethoscope         = 16,
	item_stoolsample         = 17,
	item_suture              = 18,
	item_syringe             = 19,
	item_tonguedepressor     = 20,
	item_tube                = 21,
	item_ultrasonic          = 22,
	item_water               = 23,
	item_leaves              = 24,
	item_meat                = 25,
	item_straw               = 26,
	item_fleashampoo         = 27,
	item_xray                = 28,
	item_rasp                = 29,
	item_painkiller          = 30,
	item_dentaldrill         = 31,
	item_toothbrush			 = 32,
	item_plunger			 = 33,
	item_inlay				 = 34,
	/// <summary>
	/// item_implant is the loop bound, so a member added after it gets no list entry and looking it
	/// up throws.
	/// </summary>
	item_implant			 = 35
}

public enum TreatmentState
{
	Waiting,
	InProgress,
	LeftRoom,
	Failed,
	Healed,
	Completed,
	RewardDropped
}

public enum WaypointType
{
	NONE,
	Normal,
	/// <summary>
	/// ElevatorOut on the animal's own floor is the target set when its movement icon is clicked.
	/// </summary>
	ElevatorIn,
	ElevatorOut,
	Seat,
	COUNT
}
