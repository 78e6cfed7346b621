/*
 * Drives a car's engine and tyre-skid sounds from clips listed in a text-asset table. Start
 * resolves column names from row numbers, loads the tag names and clips, and adds a looping skid
 * source at zero volume plus two non-looping engine sources. Each Update reads speed in km/h and
 * pitches the current engine source. For each valid table row it then either raises skid volume
 * while a driving key is held, or starts the idle clip once and lets skid volume decay. In each
 * clip's last third the two engine sources trade roles through a volume crossfade, and the speed
 * is saved last so the next frame can tell acceleration from braking.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class CarMotionAudio_UniDDatabase : MonoBehaviour {
		
		//Objectives
		//1.To adjust the pilot audio engine sound in correspond to oversteers or understeers occurrence.Commonly this 
		//phenomenon occurs during drifting,skidding,sliding or F1 corner entry.The normal throttle application
		//would not be enough to aid to correct the vehicle racing line. Hence the sound produce from the engine 
		//sometimes may force the pilot to apply more throttle regardless of whether if its a understeering or oversteering condition.
		
		//2.Different treatment on crossfading audio because it is important to consider the length of the audioClip. 
		//Some of the audioclip is short while some are longer. Hence crossfading is based on "length/3" sibling to the 
		//length of an audioClip.
		
		//3. Make sure that the Tag name of the car and the row number of ddatabase is correspond to each other
		
		//When creating the ddatabase using UDDATABASE plugin, the row 0 is reserved for primary keys, row 1 is reserved for database group name string and
		//row 2 is reserved for database name string.
		//The row number refer to the row in the ddatabase that contain the car tagName, car idle sounds
		//and car motion sounds,
		//For example :
		//rowNumberOne=3 followed by "Car_1" as rowOfOne string in the ddatabase table
		//rowNumberTwo=4 followed by "Car_1_idle.wav" as rowOfTwo string in the ddatabase table.

		//rowNumberThree=5  followed by "Car_1_motion.wav" as rowOfThree string in the ddatabase table. 
		
		
		//1. Inspector attribute for putting and reading data with specified types of operation 
		public TextAsset ddatabase = null;	//this "ddatabase" name must be the same as the case sensitive naming convention in UDDatabase plugin(i.e ddatabase.txt)
		
		public int rowNumberOne;		//This variavle is freeze used with  UniDDatabaseCs.GetColumnName(ddatabase,rowNumberOne);
		public string rowOfTagName; 	//to return the row name into variable "rowOfTagName"
		public string[] arrayOfTagNames;
			
		public int rowNumberTwo;			//this variable is freeze used with UniDDatabaseCs.GetColumnName(ddatabase,rowNumberTwo);
		public string rowOfIdleAudioClips;	//to return the row name into variable "rowOfIdleAudioClips"
		public AudioClip[] arrayOfIdleClips;	//to return tableAudioClipsIdle format = (10 tag name <--> 10 idle clips )
		
		public int rowNumberThree;			//this variable is freeze used with UniDDatabaseCs.GetColumnName(ddatabase,rowNumberThree);
		public string rowOfMotionAudioClips;//to return the row name into variable "rowOfMotionAudioClips"
		public AudioClip[] arrayOfMotionAudioClips;//to return tableAudioClipsMotion format = (10 tag name <--> 10 motion audioclips)
		
		public int rowNumberFour;			//this variable is freeze used with UniDDatabaseCs.GetColumnName(ddatabase,rowNumberFour);
		public string rowOfSkidMarkAudioClips;//to return the row name into variable "rowOfSkidMarkAudioClips"
		public AudioClip[] arrayOfSkidMarkAudioClips;//to return tableAudioClipsSkidMark format = (10 tag name <--> 10 skidmark audioclips)
		
		
		//2. Inspector attribute for specified types of operation 
		[System.Serializable]
		public enum OperationType{All,Equals, Between};
		/// <summary>
		/// All loads every row, Between uses lowerIntPriKey and upperIntPriKey, and any other
		/// value, here Equals, uses intKeyInTable alone; AllSearchOperations picks the branch by
		/// the enum's name.
		/// </summary>
		public OperationType searchOperation = OperationType.All;		
		public int lowerIntPriKey;
		public int upperIntPriKey;
		public int intKeyInTable;
		
		
		
		//3. local variable to manipulate the sound 
		
		//3.1 AudioSource
		
		private bool firstTimePlaying;
		
		/// <summary>
		/// Set to 1 in Start and applied once to the locomotion source; crossfades afterwards set
		/// source volumes directly without it.
		/// </summary>
		private float locomotionAudioVolume;
		
		/// <summary>
		/// Idle clip chosen for the matching row; the crossfade code reads its length and replays
		/// it, so it must be set before an engine source reaches the fade window.
		/// </summary>
		private AudioClip currentAudioClip;
		
		/// <summary>
		/// Engine source that receives pitch changes; CrossFadeSameAudioClips points it at
		/// whichever source is fading in.
		/// </summary>
		private AudioSource currentAudioSource;
		
		/// <summary>
		/// Start overwrites this and the two sources below with newly added AudioSource components,
		/// so sources assigned in the inspector are not kept.
		/// </summary>
		public AudioSource locomotionAudioSource;
		
		public AudioSource crossFadeAudioSource;
		
		public AudioSource skidAudioSource;
		
		//3.2 SkidMark audio sources
		private bool firstSkidVisit;
		/// <summary>
		/// Set by IsSkidTruePerSecond on each accepted skid reading and cleared once
		/// SmartSkidMarksSounds has raised the skid volume for it.
		/// </summary>
		private bool firstSkidMarkTrue;
		/// <summary>
		/// Timers measured against Time.time: the False pair paces the 0.3 s skid fade-out, the
		/// True pair paces the 0.1 s skid check.
		/// </summary>
		private float elapsedTimeSkidFalse = 0.0f;
		private float elapsedTimeSkidTrue = 0.0f;
		
		
		
		private float startSkidTime = 0.0f;
		private float startSkidTimeTrue = 0.0f;
		/// <summary>
		/// Base skid volume; accelerating skids add 0.1 and braking skids add 0.3, clamped to 1, so
		/// 0.5 gives 0.6 or 0.8.
		/// </summary>
		public float skidmarkMaxVolume =0.0f;//decide on the max volume for the skid audio
		
		//3.3 crossFade audio clip
		private bool firstCrossFadePlay;
		/// <summary>
		/// finishCrossFade stops the end-of-clip branch in Update from firing again during the last
		/// 0.02 s, while firstCrossFadePlay lets the odd-numbered crossfade run once per pass
		/// through the fade window.
		/// </summary>
		private bool finishCrossFade	=false;
		
		/// <summary>
		/// Counts crossfades; its parity picks which engine source fades in next.
		/// </summary>
		private int crossFadeIndex			=0;
		
		private float crossFadeAudioVolume;
		
		/// <summary>
		/// previousSpeed holds last frame's km/h reading, saved at the end of Update, and is
		/// compared with currentSpeed to detect acceleration or braking.
		/// </summary>
		private float previousSpeed ;
		private float currentSpeed ;
		
		//4. parameters to manipulate the AudioSource
		//The small the shiftGearEveryKmH, the better the adjustPitch effect is
		public float shiftGearKilometresPerHour=0.0f;
		
		//The higher the maximumAccelerationPitchChange the more contrast will be in AdjustPitch function
		//It is recommended to assign to a value of 1 to 3 only. maximum 3 only.
		public float maxAccelerationPitchChange;
		//A deep sound for accelerate means no skid audio emission
		//This is the point when oversteer or understeer occur for a certain time
		public float skidmarkFalseForTimeInSec=0.0f;
		
			
		/// <summary>
		/// Order matters: column names must be resolved before AllSearchOperations looks columns up
		/// by name, and Update relies on every source and flag set here.
		/// </summary>
		void Start () {
			
			
			
			// Clears whatever the inspector held, so only the table search below fills these
			// arrays.
			arrayOfTagNames = null;
			arrayOfIdleClips = null;
			arrayOfMotionAudioClips =null;
			arrayOfSkidMarkAudioClips =null;
			
			// Each row number points at the table text used as a column name by the searches.
			rowOfTagName 			= UniDDatabaseCs.GetColumnName(ddatabase,rowNumberOne);
			rowOfIdleAudioClips 	= UniDDatabaseCs.GetColumnName(ddatabase,rowNumberTwo);
			rowOfMotionAudioClips 		= UniDDatabaseCs.GetColumnName(ddatabase,rowNumberThree);
			rowOfSkidMarkAudioClips		= UniDDatabaseCs.GetColumnName(ddatabase,rowNumberFour);
			
			
			AllSearchOperations();
			
			//Attach an AudioSource for skidmarks
			
			skidAudioSource	= gameObject.AddComponent<AudioSource>();
			
			// The skid clip loops silently from the start; only SmartSkidMarksSounds raises its
			// volume and SmartSkidMarkSoundTimer drops it back to zero.
			skidAudioSource.loop =true;
			
			skidAudioSource.playOnAwake	=true;
			skidAudioSource.volume 		=0.0f;
				
				
			// Stays true until the first PlayAudio call, so Update starts the idle clip exactly
			// once and crossfades cannot begin before it.
			firstTimePlaying =true;
			
			//Attach an AudioSource for main sound 
			locomotionAudioSource 		= gameObject.AddComponent<AudioSource>();
			
			// Not looping, because Update replays the clip by crossfading into the other source
			// near the end.
			locomotionAudioSource.loop 		=false;
			
			locomotionAudioSource.playOnAwake = true;
			
			locomotionAudioVolume		= 1.0f;
			locomotionAudioSource.volume = locomotionAudioVolume;
			
			// Pitch goes to this source until the first crossfade hands that role to
			// crossFadeAudioSource.
			currentAudioSource	=locomotionAudioSource;
			
			//Attach another audiosource to perform crossfade
			
			crossFadeIndex				=0;
			
			firstCrossFadePlay 			=true;
			finishCrossFade				=false;
			
			crossFadeAudioSource 		= gameObject.AddComponent<AudioSource>();
			crossFadeAudioSource.loop	=false;
			
			crossFadeAudioSource.playOnAwake	=true;
			// Starts silent; CrossFadeAudioClipLogic raises it when this becomes the incoming
			// source.
			crossFadeAudioVolume 		= 0.0f;
			crossFadeAudioSource.volume = crossFadeAudioVolume;
			
			previousSpeed	=0.0f;//speed at last reading time
			currentSpeed	=0.0f;//current speed
			
			//For SkidMarks Settings
			
			firstSkidVisit			=true; 
			
			firstSkidMarkTrue	 	= true;
			
			// parameters for skidmark volume
			
			startSkidTime		  	= 0.0f;
			elapsedTimeSkidFalse 	= 0.0f;
			elapsedTimeSkidTrue 	= 0.0f;
			
		}//end Start
		
	
		//perform search operation on the ddatabase
		private void AllSearchOperations()
		{
			//convert from enum to string
			if(searchOperation.ToString()== "All")//convert enum to a string
			{
	
				//search all records
				arrayOfTagNames 		= UniDDatabaseCs.GetArrayOfTextInColumn(ddatabase, rowOfTagName );
				// All four columns use the same operation and keys, so index i in each array
				// refers to the same table row, which Update relies on.
				arrayOfIdleClips		= UniDDatabaseCs.GetArrayOfAudioInColumn(ddatabase, rowOfIdleAudioClips );
				arrayOfMotionAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumn(ddatabase, rowOfMotionAudioClips );
				arrayOfSkidMarkAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumn(ddatabase, rowOfSkidMarkAudioClips );
			}else if(searchOperation.ToString()== "Between"){
				//search based on two primary keys
				arrayOfTagNames 		= UniDDatabaseCs.GetArrayOfTextInColumnByKey(ddatabase, rowOfTagName , searchOperation,lowerIntPriKey,upperIntPriKey);
				arrayOfIdleClips		= UniDDatabaseCs.GetArrayOfAudioInColumnByKey(ddatabase, rowOfIdleAudioClips , searchOperation,lowerIntPriKey,upperIntPriKey);
				arrayOfMotionAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByKey(ddatabase, rowOfMotionAudioClips , searchOperation,lowerIntPriKey,upperIntPriKey);
				arrayOfSkidMarkAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByKey(ddatabase, rowOfSkidMarkAudioClips , searchOperation,lowerIntPriKey,upperIntPriKey);
				
			}else{
				//search based on one primary key
				arrayOfTagNames 		= UniDDatabaseCs.GetArrayOfTextInColumnByKey(ddatabase, rowOfTagName , searchOperation,intKeyInTable);
				// Equals falls through to here and filters by intKeyInTable alone.
				arrayOfIdleClips		= UniDDatabaseCs.GetArrayOfAudioInColumnByKey(ddatabase, rowOfIdleAudioClips , searchOperation,intKeyInTable);
				arrayOfMotionAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByKey(ddatabase, rowOfMotionAudioClips , searchOperation,intKeyInTable);
				arrayOfSkidMarkAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByKey(ddatabase, rowOfSkidMarkAudioClips , searchOperation,intKeyInTable);
			}
			
		}//end AllSearchOperations()
	
		

/// <summary>
/// Runs every frame: pitch first, then per-row input and idle handling, then the crossfade steps,
/// and finally the speed is stored for the next frame's comparisons. Rows are indexed by the
/// idle-clip array, so the tag-name and skid arrays must be at least as long.
/// </summary>
public void Update () {
		
		// get current speed of the car 
		currentSpeed = GetCurrentSpeed();
		
		
		// Pitch goes to whichever engine source is current, using this frame's speed in km/h.
		SmartAdjustPitch(currentAudioSource,currentSpeed,shiftGearKilometresPerHour,maxAccelerationPitchChange);
		
		//Cycle through all the ddatabase
		for(int index=0;index<arrayOfIdleClips.Length;index++ ){
		
			//play when the tag names and the audio clips are valid
			if(IsTagNameAndAudioclipsExist(arrayOfTagNames[index],arrayOfIdleClips[index],index))
			{
				
				//For Drift,Skidding and Corner Entry
				if(Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.W)){		//Accelerate and brake
					
				// The four key branches form an else-if chain, so only the first held key is
				// handled, and each calls the same routine with this row's skid clip.
				SmartSkidMarksSounds(arrayOfSkidMarkAudioClips[index],currentSpeed,arrayOfTagNames[index],skidmarkMaxVolume);//wheel 1 and wheel 2
				
				} else if(Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.D)){//Accelerate and turn right
				
				SmartSkidMarksSounds(arrayOfSkidMarkAudioClips[index],currentSpeed,arrayOfTagNames[index],skidmarkMaxVolume);//wheel 1 and wheel 3
				
				}else if(Input.GetKey (KeyCode.DownArrow) || Input.GetKey (KeyCode.X)){//Reverse the car
				
				SmartSkidMarksSounds(arrayOfSkidMarkAudioClips[index],currentSpeed,arrayOfTagNames[index],skidmarkMaxVolume);//wheel 3 and wheel 4
				
				}else if(Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.A)){//Accelerate and turn left
				
					SmartSkidMarksSounds(arrayOfSkidMarkAudioClips[index],currentSpeed,arrayOfTagNames[index],skidmarkMaxVolume);//wheel 2 and wheel 4
				
				}else{//no input butons hit
					
					// Only the row matching this object's tag or name starts audio, and
					// firstTimePlaying limits this to the first frame with no key held.
					if(IsCorrectGameObject(arrayOfTagNames[index])&&firstTimePlaying)
					{
						//play back the car idle engine sound,wheel skids
						
						currentAudioClip = arrayOfIdleClips[index];
						
						// PlayAudio clears firstTimePlaying, which also lets crossfades begin.
						PlayAudio(currentAudioClip,locomotionAudioSource,1.0f);//first location audio
						
						if(firstSkidVisit){
							
							// Starts the looping skid clip silently once, so later volume changes
							// are heard straight away.
							PlayAudio(arrayOfSkidMarkAudioClips[index],skidAudioSource,0.0f);
							
							firstSkidVisit = false;
						}
					}
					
					
					// With no key held the skid volume is cut at most 0.3 s later.
					SmartSkidMarkSoundTimer();
					
				}
								
				///cross fade each audio clips
				if(!locomotionAudioSource.isPlaying){
				
					// Clip stopped: clear the end-of-clip latch so the next pass through the
					// window can fire again.
					finishCrossFade = false;
				
				}else{
					// A 6 s clip gives a 2 s window: 0 to 4 s is normal play, 4 to 5.98 s calls
					// the crossfade each frame, and from 5.98 s the end-of-clip branch runs once.
					float crossfadeLength = currentAudioClip.length/3;
								
					// Before the window both latches are re-armed, which allows the odd-numbered
					// crossfade to run again on the next pass.
					if(locomotionAudioSource.time < (currentAudioClip.length-crossfadeLength)){//normal,while (1st crossfade play)
					
							finishCrossFade 	= false;
						
							firstCrossFadePlay 	= true;
						
						}else if(locomotionAudioSource.time >= (currentAudioClip.length-crossfadeLength)&&locomotionAudioSource.time<(currentAudioClip.length-0.02)){
							
								// Called every frame in the window; SmartCrossFadeAudioClips
								// decides from crossFadeIndex and the flags whether anything
								// starts.
								SmartCrossFadeAudioClips(currentAudioClip ,locomotionAudioSource,crossFadeAudioSource);
						
						}else{//playingTime>(duration-0.02)
							if(!finishCrossFade){
							
									// finishCrossFade makes this final step run once, until the
									// source stops or is back before the window.
									firstTimePlaying 	= false;//at the end of the 1stAudio the 2ndAudio will start at t=0
								
									firstCrossFadePlay 	= true;

									finishCrossFade 	= true;//1stAudio & 2ndAudio crossfade will only activate

									SmartCrossFadeAudioClips(currentAudioClip,locomotionAudioSource,crossFadeAudioSource);
							
							}
					}//end   if(playingTime< (currentAudioClip.length-crossfadeLength))
				}//end !locomotionAudioSource.isPlaying
				
				
				
			}//end end IsTagNameAndAudioclipsExist
		
		}//end for arrayOfMotionAudioClips
		//save the speed at this time
		SetPreviousSpeed(currentSpeed);
		
	}//end update
	
	/// <summary>
	/// Alternates the engine sources. On an even count it starts the clip on crossFadeAudioSource
	/// while locomotionAudioSource fades out, and on an odd count it restarts the clip on
	/// locomotionAudioSource while crossFadeAudioSource fades out; either way the count is then
	/// incremented. The even branch needs only
	/// firstTimePlaying cleared, while the odd branch also needs firstCrossFadePlay, which Update
	/// re-arms while the locomotion source is before the window.
	/// </summary>
	void SmartCrossFadeAudioClips(AudioClip currentAudioClip,AudioSource activeAudioSource,AudioSource crossfadeAudioSource)
	{
		
		int CrossfadeIndex = crossFadeIndex%2;
		
		
		//when the crossfade index is even activate crossfade on 2nd audio source
		//when the crossfade index is ood activate crossfade on 1st audio source
		if(CrossfadeIndex==0)
		{			
				
				if(!firstTimePlaying){ //for differnt clips cross fade effect	
			
				
				
					CrossFadeSameAudioClips(locomotionAudioSource,crossFadeAudioSource,currentAudioClip);

					firstCrossFadePlay=false;

					crossFadeIndex++;
					
			
				
				}
		
		}else{//crossFadeIndex%2 == 1
		
							if(!firstTimePlaying&&firstCrossFadePlay){	
					
						
					
							CrossFadeSameAudioClips(crossFadeAudioSource,locomotionAudioSource,currentAudioClip);
							
							firstCrossFadePlay=false;
					  
							crossFadeIndex++;
					
						}
		
		}//end	CrossfadeIndex==0
		
	
	}
	
	//adjust the pitch based on speed variation over time
	private void SmartAdjustPitch(AudioSource activeAudioSource,float speed,float shiftGearEveryKmH,float maximumAccelerationPitchChange) {
			 
		// Pitch rises linearly from 1 at standstill to maximumAccelerationPitchChange at
		// shiftGearEveryKmH; with 20 km/h and a maximum of 2 the step is 0.05, so 10 km/h gives
		// 1.5.
		float currentShiftStage = 0.0f;
		
		float currentPitch = 0.0f;
		
		float pitchMultiplierIndex = 0.0f;
		
		if(shiftGearEveryKmH>0){
			
			currentShiftStage = Mathf.Floor(speed/shiftGearEveryKmH);
			
			pitchMultiplierIndex = (maximumAccelerationPitchChange - 1.0f)/shiftGearEveryKmH;
			
			// The test and formulas read the field currentSpeed, which Update passes in as speed,
			// so both hold the same value.
			if(currentSpeed < shiftGearEveryKmH){
				
				currentPitch  = 1.0f+(currentSpeed)* (pitchMultiplierIndex);
			
				activeAudioSource.pitch =Mathf.Clamp(currentPitch,1.0f,maxAccelerationPitchChange);
				
			}else{
				 
				// Each gear rises again from 1 over the speed past its shift; 30 km/h gives stage
				// 1 and 1 + (30 - 20) * 0.05 = 1.5.
				currentPitch  = 1.0f+(currentSpeed-shiftGearEveryKmH*currentShiftStage)* (pitchMultiplierIndex);
			
				Debug.Log("currentPitch>"+currentPitch);
				
				activeAudioSource.pitch = Mathf.Clamp(currentPitch,1.0f,maxAccelerationPitchChange);
				
			}
			
		}else{
			
			// With a zero or negative shift value the pitch is left as it was and this message is
			// logged every frame.
			Debug.Log("Please make sure the value of ' shiftGearEveryKmH ' attached to "+gameObject.name+" is greater than 0");
			
		}
	}
	
	
	
	//play audio according to car speed and input,
	//for example: when a driver is working himself into a large drift at the Circuit de la Sarthe,
	//the driver needs to keep the revs going high in order to maintain stability	
	private void SmartSkidMarksSounds(AudioClip skidmarkSound,float currentCarSpeed,string currentNameOrTag,float volumeFactor)
	{	
		// Only the row whose tag or name matches this object affects the shared skid source.
		if(IsCorrectGameObject(currentNameOrTag))
		{
						
			//Skidding/Drifting/Car Entry
			if(IsVehicleAccelerating()){
				
				// IsSkidTruePerSecond sets firstSkidMarkTrue just before returning true, so the
				// volume below is raised on every accepted reading.
				if(IsSkidTruePerSecond(0.1f))
				{
				
									if(firstSkidMarkTrue)
									{
									skidAudioSource.volume = Mathf.Clamp01(volumeFactor+0.1f);
									
									firstSkidMarkTrue =false;
									
									}
					
					
				}else{
					
					// No accepted skid reading, so the 0.3 s timer may silence the skid source.
					SmartSkidMarkSoundTimer();
					
				}
				
				
			}//end IsVehicleAccelerating
			
			//Skidding
			if(IsVehicleDeAccelerating(previousSpeed,currentCarSpeed) && currentCarSpeed>40 ){
				
			// Braking skids count only above 40 km/h and get a louder level than accelerating
			// ones; the strict speed comparisons mean at most one of the two blocks runs per
			// frame.
			if(IsSkidTruePerSecond(0.1f))
				{
				
									if(firstSkidMarkTrue)
									{
										skidAudioSource.volume = Mathf.Clamp01(volumeFactor+0.3f);
									
										firstSkidMarkTrue =false;
									
									}
					
				}else{
					
					SmartSkidMarkSoundTimer();
					
				}
				
			}
		
		}
	}//end SmartSkidMarksSounds
	
	//wait for a few seconds
	//skidmark will activate only if car is in the current state for some time
	private bool IsSkidTruePerSecond(float trueForPastSeconds)
	{  
		// Returns true at most once per trueForPastSeconds while a skid is reported: each true
		// result restarts the interval from Time.time, and frames without a skid leave the start
		// time untouched.
		if(Skidmarks.IsCarNowSkid())
		{
			elapsedTimeSkidTrue = Time.time - startSkidTimeTrue;
		
			//active all time skid time is true
			if(elapsedTimeSkidTrue >= trueForPastSeconds)
			{
			
				startSkidTimeTrue = Time.time;
			
				firstSkidMarkTrue = true;
			
				return true;
			}
		
		return false;
		
		}else{
			
			return false;
			
		}
	}
	
	//fade out the skidmarksound
	//skidmark deactivate only if car is in the current wait for some time
	private void SmartSkidMarkSoundTimer(){
		
		// Every 0.3 s of calls the skid volume is forced to zero and the interval restarts, so a
		// raised volume lasts only until the next tick, at most 0.3 s.
		elapsedTimeSkidFalse = Time.time - startSkidTime;
		
		if(elapsedTimeSkidFalse >= 0.3f){
			
			skidAudioSource.volume = 0.0f;
			
			startSkidTime = Time.time;
			
		}
	}
	
	
	
	
	private void SetSkidMarkFalseTime(float falseTime){	skidmarkFalseForTimeInSec = falseTime;  }
	
	private void ResetSkidMarkFalseTime(){	skidmarkFalseForTimeInSec = 0.0f;  }
	
	private float GetCurrentSpeed (){
	
			// Rigidbody velocity in metres per second times 3.6 gives km/h, so 10 m/s reads as 36;
			// a Rigidbody on this object is required.
			float carSpeed =gameObject.GetComponent<Rigidbody>().velocity.magnitude*3.6f;
					
			return carSpeed;
	
	}
						
	//function will set the current speed as the previous speed at the end of the loop cycle		
	private void SetPreviousSpeed(float currentSpeed)
	{
		previousSpeed = currentSpeed;	
	}
	
		
	/// <summary>
	/// Strict comparison: equal speeds count as neither braking nor accelerating.
	/// </summary>
	private bool IsVehicleDeAccelerating(float previousSpeed,float currentSpeed){
		
		
		if(previousSpeed > currentSpeed)//Car will be accelerate with deaccelerate 
		{
		
			return true;		
		}
		
		
		return false;
		
	}
	
	/// <summary>
	/// Compares the fields directly, so the result holds only before SetPreviousSpeed overwrites
	/// previousSpeed at the end of Update.
	/// </summary>
	private bool IsVehicleAccelerating(){
		
		if(previousSpeed < currentSpeed )//Car will be deaccelerate with accelerate 
		{	
		
			return true;		
		}		
		
		return false;
		
	}



	/// <summary>
	/// Starts nextAudioClip from the beginning on the incoming source, makes that source the
	/// pitched one and launches the volume fade, with activeAudioSource as the one faded out; a
	/// fade still running from a short clip's previous crossfade is stopped first.
	/// </summary>
	private void CrossFadeSameAudioClips(AudioSource activeAudioSource, AudioSource crossfadeAudioSource,AudioClip nextAudioClip){
			
			crossfadeAudioSource.clip 	= nextAudioClip;
			
			currentAudioSource			= crossfadeAudioSource;	
			
			crossfadeAudioSource.loop 	= false;
			
			crossfadeAudioSource.volume = 0.0f;
			
			crossfadeAudioSource.Play();
			
			StopAllCoroutines();//a fade still running would write opposite volumes to the same sources
			
			StartCoroutine(CrossFadeAudioClipLogic(activeAudioSource,crossfadeAudioSource));
}
	
	/// <summary>
	/// Moves volume from audio1 to audio2 so the two always sum to 1. Each step adds one frame's
	/// deltaTime and then waits at least 0.02 s, so the fade takes at least a second. Clamp01 makes
	/// the counter land exactly on 1 so the loop ends.
	/// </summary>
	IEnumerator CrossFadeAudioClipLogic(AudioSource audio1, AudioSource audio2)
	{
		float fTimeCounter = 0.0f;
		while(!Mathf.Approximately(fTimeCounter,1.0f))
		{
			
			fTimeCounter = Mathf.Clamp01(fTimeCounter+Time.deltaTime);
			
			audio1.volume = 1.0f-fTimeCounter;
			audio2.volume = fTimeCounter;
			
			//using WaitForSeconds(any value) will give the clip consistency,
			//whether WaitForSeconds is zero or more clip still sounds consistent
			yield return new WaitForSeconds (0.02f );//recommended 0.02
	
		}
	}
		

	
	private bool IsCorrectGameObject(string tagOrName)
	{
	
	//Check the gameObject is made from ddatabase or not. 
	//this must compared with the tag name or with the actual game object name since 
	//When designer create a game object the game object's name has no tag name.Tag name must be created by designer.
	//That is why both are checked
	
			if(gameObject.tag==tagOrName||gameObject.name==tagOrName)
			{
				
				return true;
			
			}else{
				return false;
			}
	
	}

	//check tag name and the "same number of idle clips and number of locomotion clips" are exist
	private bool IsTagNameAndAudioclipsExist(string tagOrName,AudioClip locomotionAudio,int index)
	{
		// Only the first missing item is logged, reporting the row index within the searched
		// arrays.
		if(tagOrName!=string.Empty && locomotionAudio!=null)
		{
		
			return true;
		
		}else{
			
			if(tagOrName==string.Empty)
			{
			
				Debug.Log("The tagOrName located at column Number: " +index+" in ddatabase='"+ddatabase.name+"'"+" is null or invalid");
						
			}else if(locomotionAudio==null)
			{
			
				Debug.Log("The AudioClip located at column Number: " +index+" in ddatabase='"+ddatabase.name+"'"+" is null or invalid");
			
			}
				
			return false;
		}
		
	}

	/// <summary>
	/// Both overloads clear firstTimePlaying whichever source they play on.
	/// </summary>
	private void PlayAudio(AudioClip oneAudioClip,AudioSource currentAudioSource){
	
		currentAudioSource.clip	= oneAudioClip;	//attach clip 
		
		currentAudioSource.Play();				//start playing
		
		firstTimePlaying 		= false;		//used by logic in crossfade
		
	}
	
	private void PlayAudio(AudioClip oneAudioClip,AudioSource currentAudioSource,float startVolume){
	
		currentAudioSource.clip	= oneAudioClip;	//attach clip 
		
		currentAudioSource.Play();				//start playing
		
		firstTimePlaying 		= false;		//used by logic in crossfade
		
		// Volume is set right after Play, in the same frame.
		currentAudioSource.volume =startVolume;	//set the volumev
		
	}
	
	private bool IsMacOrWindowsPlatform(){
		//Detecting Platform Support 
		if(Application.platform ==RuntimePlatform.OSXPlayer || Application.platform ==RuntimePlatform.WindowsPlayer ||Application.platform ==RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer )
		{
		
		
		// True only for the macOS and Windows standalone and web player targets listed.
		return true;
		
		}

	return false;

	}//end IsMacOrWindowsPlatform



		private bool IsMovingAndHitSpaceBar()
		{
			// True only while Space is held together with at least one of the eight driving keys.
			if(Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.W)||Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.D)||Input.GetKey (KeyCode.DownArrow) || Input.GetKey (KeyCode.X)||Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.A)){
			
				if(Input.GetKey (KeyCode.Space)){
				
					return true;
				
				}
			}	
				return false;
		}


	}//end class
