/*
 * Animates three UI bar images toward fill levels stored per car, so the bars glide to the values
 * of whichever car Button_Which_Show_Car_OneByOne.CounterForCar currently points at. Each frame,
 * Update picks the one CarNRange array for counter values 0 to 7 and moves Bar1, Bar2 and Bar3
 * toward its entries 0, 1 and 2 at a constant rate set by time. The static Up and Down flags are
 * cleared at the start of every Update and set as bars step. They are shared across the three bar
 * blocks, so all bars that move in a frame move the same way. Changing the counter mid-animation
 * simply retargets the bars from wherever they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarInfo : MonoBehaviour {

	/// <summary>
	/// The three images whose fillAmount is animated: Bar1 follows element 0, Bar2 element 1 and
	/// Bar3 element 2 of the selected car's array. Each must be assigned, since Update reads all
	/// three whenever the counter is 0 to 7.
	/// </summary>
	public Image Bar1, Bar2, Bar3;
	/// <summary>
	/// Seconds a bar needs to sweep the full 0-to-1 range. The per-frame step is (1 / time) *
	/// Time.deltaTime, so time = 2 moves 0.5 per second and a change from 0.2 to 0.7 takes one
	/// second.
	/// </summary>
	public float time;
	/// <summary>
	/// Public statics that Update clears and sets. Up is true after a frame in which some bar
	/// stepped upward and Down after a downward step. The ordering of the tests means at most one
	/// of them is set in a frame, and both stay as they are until the next Update clears them.
	/// </summary>
	public static bool Up = false, Down;

	//Car 1 Bar fillamount float value.
	public float[] Car1Range;
	//Car 2 Bar fillamount float value.
	public float[] Car2Range;
	//Car 3 Bar fillamount float value.
	public float[] Car3Range;
	//Car 4 Bar fillamount float value.
	public float[] Car4Range;
	//Car 5 Bar fillamount float value.
	public float[] Car5Range;
	//Car 6 Bar fillamount float value.
	public float[] Car6Range;
	//Car 7 Bar fillamount float value.
	public float[] Car7Range;
	//Car 8 Bar fillamount float value.
	public float[] Car8Range;

	void Start () {
	
	}

	/// <summary>
	/// Runs the block for the current CounterForCar only, and a counter outside 0 to 7 leaves all
	/// bars where they are. Each block reads only its own array, so that array needs at least three
	/// elements or the indexing throws. Update never writes CounterForCar, so at most one of these
	/// separate if blocks runs per frame.
	/// </summary>
	void Update () {
		// Clearing both flags first makes each frame's direction decision fresh. Without it, a
		// flag set once would block the opposite direction for good.
		Up = false;
		Down = false;
		// Counter 0 drives the bars toward Car1Range.
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 0) {
			// Exact float comparison works as the stop condition because each clamp below writes
			// the target value itself, so a finished bar compares equal and is skipped.
			if (Bar1.fillAmount != Car1Range [0]) {
				// Moving down is allowed only while Up is false, and moving up only while Down is
				// false. Both flags are cleared at the start of each frame, so a bar that moves the
				// other way waits until the bars before it have arrived.
				if (Bar1.fillAmount > Car1Range [0] && Up == false) {
					Down = true;
					// Step size example: time = 0.5 at 60 fps gives (1 / 0.5) * (1/60) ≈ 0.033 per
					// frame, so going from 0.9 to 0.4 takes about 15 frames.
					Bar1.fillAmount -= (1 / time) * Time.deltaTime;
					// The step can overshoot: 0.41 minus 0.033 gives 0.377 against a target of
					// 0.4. Snapping to the target stops the bar there and makes the != test above
					// fail on the next frame.
					if (Bar1.fillAmount < Car1Range [0]) {
						Bar1.fillAmount = Car1Range [0];
					}
				}
				// If this bar just stepped down, Down is already true, so this test cannot also
				// fire in the same frame and one bar never moves both ways at once.
				if (Bar1.fillAmount < Car1Range [0] && Down == false) {
					// Setting Up here blocks every later bar in this frame from stepping down.
					Up = true;
					Bar1.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount > Car1Range [0]) {
						Bar1.fillAmount = Car1Range [0];
					}
				}
			}

			// Bar2 is tested with the flags Bar1 left. With Bar1 at 0.2 heading to 0.5 and Bar2 at
			// 0.8 heading to 0.3, Bar1 sets Up and Bar2's downward step is refused. Bar2 starts
			// only in a frame where Bar1 no longer moves up.
			if (Bar2.fillAmount != Car1Range [1]) {
				if (Bar2.fillAmount > Car1Range [1] && Up == false) {
					Down = true;
					Bar2.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount < Car1Range [1]) {
						Bar2.fillAmount = Car1Range [1];
					}
				}
				if (Bar2.fillAmount < Car1Range [1] && Down == false) {
					Up = true;
					Bar2.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount > Car1Range [1]) {
						Bar2.fillAmount = Car1Range [1];
					}
				}	
			}

			// Bar3 sees the flags of both earlier bars, so it moves only in the direction they
			// moved this frame, or in either direction if neither moved.
			if (Bar3.fillAmount != Car1Range [2]) {
				if (Bar3.fillAmount > Car1Range [2] && Up == false) {
					Down = true;
					Bar3.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount < Car1Range [2]) {
						Bar3.fillAmount = Car1Range [2];
					}
				}
				if (Bar3.fillAmount < Car1Range [2] && Down == false) {
					Up = true;
					Bar3.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount > Car1Range [2]) {
						Bar3.fillAmount = Car1Range [2];
					}
				}	
			}
		}

		// Counter 1 repeats the same three steps against Car2Range. A change to the stepping rule
		// has to be made identically in all eight blocks.
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 1) {
			if (Bar1.fillAmount != Car2Range [0]) {
				if (Bar1.fillAmount > Car2Range [0] && Up == false) {
					Down = true;
					Bar1.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount < Car2Range [0]) {
						Bar1.fillAmount = Car2Range [0];
					}
				}
				if (Bar1.fillAmount < Car2Range [0] && Down == false) {
					Up = true;
					Bar1.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount > Car2Range [0]) {
						Bar1.fillAmount = Car2Range [0];
					}
				}
			}

			if (Bar2.fillAmount != Car2Range [1]) {
				if (Bar2.fillAmount > Car2Range [1] && Up == false) {
					Down = true;
					Bar2.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount < Car2Range [1]) {
						Bar2.fillAmount = Car2Range [1];
					}
				}
				if (Bar2.fillAmount < Car2Range [1] && Down == false) {
					Up = true;
					Bar2.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount > Car2Range [1]) {
						Bar2.fillAmount = Car2Range [1];
					}
				}	
			}

			if (Bar3.fillAmount != Car2Range [2]) {
				if (Bar3.fillAmount > Car2Range [2] && Up == false) {
					Down = true;
					Bar3.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount < Car2Range [2]) {
						Bar3.fillAmount = Car2Range [2];
					}
				}
				if (Bar3.fillAmount < Car2Range [2] && Down == false) {
					Up = true;
					Bar3.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount > Car2Range [2]) {
						Bar3.fillAmount = Car2Range [2];
					}
				}	
			}
		}

		// Counter 2 uses Car3Range, with the same per-bar order and flag rules as above.
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 2) {
			if (Bar1.fillAmount != Car3Range [0]) {
				if (Bar1.fillAmount > Car3Range [0] && Up == false) {
					Down = true;
					Bar1.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount < Car3Range [0]) {
						Bar1.fillAmount = Car3Range [0];
					}
				}
				if (Bar1.fillAmount < Car3Range [0] && Down == false) {
					Up = true;
					Bar1.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount > Car3Range [0]) {
						Bar1.fillAmount = Car3Range [0];
					}
				}
			}

			if (Bar2.fillAmount != Car3Range [1]) {
				if (Bar2.fillAmount > Car3Range [1] && Up == false) {
					Down = true;
					Bar2.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount < Car3Range [1]) {
						Bar2.fillAmount = Car3Range [1];
					}
				}
				if (Bar2.fillAmount < Car3Range [1] && Down == false) {
					Up = true;
					Bar2.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount > Car3Range [1]) {
						Bar2.fillAmount = Car3Range [1];
					}
				}	
			}

			if (Bar3.fillAmount != Car3Range [2]) {
				if (Bar3.fillAmount > Car3Range [2] && Up == false) {
					Down = true;
					Bar3.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount < Car3Range [2]) {
						Bar3.fillAmount = Car3Range [2];
					}
				}
				if (Bar3.fillAmount < Car3Range [2] && Down == false) {
					Up = true;
					Bar3.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount > Car3Range [2]) {
						Bar3.fillAmount = Car3Range [2];
					}
				}	
			}
		}

		// Counter 3 uses Car4Range.
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 3) {
			if (Bar1.fillAmount != Car4Range [0]) {
				if (Bar1.fillAmount > Car4Range [0] && Up == false) {
					Down = true;
					Bar1.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount < Car4Range [0]) {
						Bar1.fillAmount = Car4Range [0];
					}
				}
				if (Bar1.fillAmount < Car4Range [0] && Down == false) {
					Up = true;
					Bar1.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount > Car4Range [0]) {
						Bar1.fillAmount = Car4Range [0];
					}
				}
			}

			if (Bar2.fillAmount != Car4Range [1]) {
				if (Bar2.fillAmount > Car4Range [1] && Up == false) {
					Down = true;
					Bar2.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount < Car4Range [1]) {
						Bar2.fillAmount = Car4Range [1];
					}
				}
				if (Bar2.fillAmount < Car4Range [1] && Down == false) {
					Up = true;
					Bar2.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount > Car4Range [1]) {
						Bar2.fillAmount = Car4Range [1];
					}
				}	
			}

			if (Bar3.fillAmount != Car4Range [2]) {
				if (Bar3.fillAmount > Car4Range [2] && Up == false) {
					Down = true;
					Bar3.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount < Car4Range [2]) {
						Bar3.fillAmount = Car4Range [2];
					}
				}
				if (Bar3.fillAmount < Car4Range [2] && Down == false) {
					Up = true;
					Bar3.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount > Car4Range [2]) {
						Bar3.fillAmount = Car4Range [2];
					}
				}	
			}
		}

		// Counter 4 uses Car5Range.
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 4) {
			if (Bar1.fillAmount != Car5Range [0]) {
				if (Bar1.fillAmount > Car5Range [0] && Up == false) {
					Down = true;
					Bar1.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount < Car5Range [0]) {
						Bar1.fillAmount = Car5Range [0];
					}
				}
				if (Bar1.fillAmount < Car5Range [0] && Down == false) {
					Up = true;
					Bar1.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount > Car5Range [0]) {
						Bar1.fillAmount = Car5Range [0];
					}
				}
			}

			if (Bar2.fillAmount != Car5Range [1]) {
				if (Bar2.fillAmount > Car5Range [1] && Up == false) {
					Down = true;
					Bar2.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount < Car5Range [1]) {
						Bar2.fillAmount = Car5Range [1];
					}
				}
				if (Bar2.fillAmount < Car5Range [1] && Down == false) {
					Up = true;
					Bar2.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount > Car5Range [1]) {
						Bar2.fillAmount = Car5Range [1];
					}
				}	
			}

			if (Bar3.fillAmount != Car5Range [2]) {
				if (Bar3.fillAmount > Car5Range [2] && Up == false) {
					Down = true;
					Bar3.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount < Car5Range [2]) {
						Bar3.fillAmount = Car5Range [2];
					}
				}
				if (Bar3.fillAmount < Car5Range [2] && Down == false) {
					Up = true;
					Bar3.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount > Car5Range [2]) {
						Bar3.fillAmount = Car5Range [2];
					}
				}	
			}
		}

		// Counter 5 uses Car6Range.
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 5) {
			if (Bar1.fillAmount != Car6Range [0]) {
				if (Bar1.fillAmount > Car6Range [0] && Up == false) {
					Down = true;
					Bar1.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount < Car6Range [0]) {
						Bar1.fillAmount = Car6Range [0];
					}
				}
				if (Bar1.fillAmount < Car6Range [0] && Down == false) {
					Up = true;
					Bar1.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount > Car6Range [0]) {
						Bar1.fillAmount = Car6Range [0];
					}
				}
			}

			if (Bar2.fillAmount != Car6Range [1]) {
				if (Bar2.fillAmount > Car6Range [1] && Up == false) {
					Down = true;
					Bar2.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount < Car6Range [1]) {
						Bar2.fillAmount = Car6Range [1];
					}
				}
				if (Bar2.fillAmount < Car6Range [1] && Down == false) {
					Up = true;
					Bar2.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount > Car6Range [1]) {
						Bar2.fillAmount = Car6Range [1];
					}
				}	
			}

			if (Bar3.fillAmount != Car6Range [2]) {
				if (Bar3.fillAmount > Car6Range [2] && Up == false) {
					Down = true;
					Bar3.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount < Car6Range [2]) {
						Bar3.fillAmount = Car6Range [2];
					}
				}
				if (Bar3.fillAmount < Car6Range [2] && Down == false) {
					Up = true;
					Bar3.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount > Car6Range [2]) {
						Bar3.fillAmount = Car6Range [2];
					}
				}	
			}
		}

		// Counter 6 uses Car7Range.
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 6) {
			if (Bar1.fillAmount != Car7Range [0]) {
				if (Bar1.fillAmount > Car7Range [0] && Up == false) {
					Down = true;
					Bar1.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount < Car7Range [0]) {
						Bar1.fillAmount = Car7Range [0];
					}
				}
				if (Bar1.fillAmount < Car7Range [0] && Down == false) {
					Up = true;
					Bar1.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount > Car7Range [0]) {
						Bar1.fillAmount = Car7Range [0];
					}
				}
			}

			if (Bar2.fillAmount != Car7Range [1]) {
				if (Bar2.fillAmount > Car7Range [1] && Up == false) {
					Down = true;
					Bar2.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount < Car7Range [1]) {
						Bar2.fillAmount = Car7Range [1];
					}
				}
				if (Bar2.fillAmount < Car7Range [1] && Down == false) {
					Up = true;
					Bar2.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount > Car7Range [1]) {
						Bar2.fillAmount = Car7Range [1];
					}
				}	
			}

			if (Bar3.fillAmount != Car7Range [2]) {
				if (Bar3.fillAmount > Car7Range [2] && Up == false) {
					Down = true;
					Bar3.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount < Car7Range [2]) {
						Bar3.fillAmount = Car7Range [2];
					}
				}
				if (Bar3.fillAmount < Car7Range [2] && Down == false) {
					Up = true;
					Bar3.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount > Car7Range [2]) {
						Bar3.fillAmount = Car7Range [2];
					}
				}	
			}
		}

		// Counter 7, the highest value handled, uses Car8Range, and larger counters reach no block
		// at all.
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 7) {
			if (Bar1.fillAmount != Car8Range [0]) {
				if (Bar1.fillAmount > Car8Range [0] && Up == false) {
					Down = true;
					Bar1.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount < Car8Range [0]) {
						Bar1.fillAmount = Car8Range [0];
					}
				}
				if (Bar1.fillAmount < Car8Range [0] && Down == false) {
					Up = true;
					Bar1.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount > Car8Range [0]) {
						Bar1.fillAmount = Car8Range [0];
					}
				}
			}

			if (Bar2.fillAmount != Car8Range [1]) {
				if (Bar2.fillAmount > Car8Range [1] && Up == false) {
					Down = true;
					Bar2.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount < Car8Range [1]) {
						Bar2.fillAmount = Car8Range [1];
					}
				}
				if (Bar2.fillAmount < Car8Range [1] && Down == false) {
					Up = true;
					Bar2.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount > Car8Range [1]) {
						Bar2.fillAmount = Car8Range [1];
					}
				}	
			}

			if (Bar3.fillAmount != Car8Range [2]) {
				if (Bar3.fillAmount > Car8Range [2] && Up == false) {
					Down = true;
					Bar3.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount < Car8Range [2]) {
						Bar3.fillAmount = Car8Range [2];
					}
				}
				// This is the last test of the frame, so from here Up and Down hold this frame's
				// outcome for any other script that reads them.
				if (Bar3.fillAmount < Car8Range [2] && Down == false) {
					Up = true;
					Bar3.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount > Car8Range [2]) {
						Bar3.fillAmount = Car8Range [2];
					}
				}	
			}
		}
	}
}
