/*
 * These four routines run on the emulated ARM9 core: they read and write guest memory through the
 * RecompContext registers and add CPU cycles to Scheduler.Cycles as they go. FUN_020235F8 takes an
 * object pointer in R0 and writes two constant words into it. For each of the fields at offsets
 * 32, 28 and 24 that is nonzero, it calls a routine and then clears the field. It then stores
 * another constant at offset 8, passes R4+8 to FUN_0202318C and returns the object in R0.
 * FUN_0202364C and FUN_02023664 decrement a signed 16-bit count at R0 and call a further routine
 * once it reaches zero. FUN_0202367C picks a table entry by the index in R1 and copies five words
 * from it into the object. Any routine can be re-entered partway through via the pending-resume
 * mechanism, so each call site has a label and an unwinding check.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Releases the three owned fields of the object passed in R0 and then hands the sub-object
        /// at R0+8 to FUN_0202318C; R4 holds the object for the whole body, and R0 returns it.
        /// </summary>
        public static void FUN_020235F8(RecompContext ctx)
        {
            Recomp.NoteEntry(33699320u);
            // Bit 0 of the link register only marks the return state, so it is cleared to give a
            // plain address; the epilogue compares the popped return address against this value.
            uint ret = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, execution must restart just after whichever call it was
            // suspended in. Each address checked here is the return point of one call and matches
            // the label it jumps to. If none matches, the body runs from the start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33699342u))
                {
                    goto l_202360E;
                }

                if (Recomp.TakePendingResume(33699346u))
                {
                    goto l_2023612;
                }

                if (Recomp.TakePendingResume(33699356u))
                {
                    goto l_202361C;
                }

                if (Recomp.TakePendingResume(33699360u))
                {
                    goto l_2023620;
                }

                if (Recomp.TakePendingResume(33699372u))
                {
                    goto l_202362C;
                }

                if (Recomp.TakePendingResume(33699376u))
                {
                    goto l_2023630;
                }

                if (Recomp.TakePendingResume(33699388u))
                {
                    goto l_202363C;
                }
            }
            // Fetch cycles for the block are charged before any work is done, so HandleEvents
            // below sees the cost of the instructions about to run.
            Scheduler.Cycles += CPUTiming.FetchCycles(33699296u, 4, true) + CPUTiming.FetchCycles(33699328u, 5, true);
            Recomp.NoteBlock(ctx, 33699320u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33699320u);
            }
            // Pushes R4 and the return address: R4 goes to SP-8 and LR to SP-4. SequentialSaving
            // then takes back the discount for two back-to-back stores.
            uint _ir13t1 = ctx.R13;
            uint _irand1 = _ir13t1 - 8u;
            Memory.Write32(_irand1, ctx.R4);
            Memory.Write32(_irand1 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_irand1, 2, true);
            ctx.R13 = _ir13t1 - 8u;
            // R4 keeps the object pointer across the calls below, because each called routine
            // saves and restores R4 itself.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33699392u);
            ctx.R0 = 34580884u;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33699396u);
            ctx.R0 = 34580916u;
            Memory.Write32(ctx.R4 + 8u, ctx.R0);
            // Compares the field at offset 32 with zero. A zero field skips both the call and the
            // clearing store and goes straight to the next field.
            ctx.R0 = Word(ctx.R4 + 32u);
            uint _m2op2 = ctx.R0;
            uint _m2op1 = 0u;
            uint _m2sub = _m2op2 - _m2op1;
            ctx.N = (int)_m2sub < 0;
            ctx.Z = _m2sub == 0u;
            ctx.C = _m2op2 >= _m2op1;
            ctx.V = (((_m2op2 ^ _m2op1) & (_m2op2 ^ _m2sub)) & 0x80000000u) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33699346u, true);
                goto l_2023612;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33699328u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33699404u, true);
            // The return address has bit 0 set (33699342 | 1), so the epilogue of the callee
            // restores Thumb state when it returns here.
            ctx.R14 = 33699343u;
            // The call site is recorded while the callee runs so that an unwind can be matched to
            // this frame.
            Recomp.PushActiveCall(33699342u);
            Funcs.FUN_0202364C(ctx);
            Recomp.PopActiveCall();
            // During an unwind this frame returns at once unless TryResumeAt accepts this call
            // site as the resume point. In that case execution falls through to the label as if
            // the call had returned normally.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33699342u))
            {
                return;
            }
            // The field is cleared only after the call returns, so the callee can still see the
            // old pointer.
            l_202360E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33699328u, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 32u, ctx.R0);
            l_2023612:
            Scheduler.Cycles += CPUTiming.FetchCycles(33699328u, 3, true);
            ctx.R0 = Word(ctx.R4 + 28u);
            uint _m3op2 = ctx.R0;
            uint _m3op1 = 0u;
            uint _m3sub = _m3op2 - _m3op1;
            ctx.N = (int)_m3sub < 0;
            ctx.Z = _m3sub == 0u;
            ctx.C = _m3op2 >= _m3op1;
            ctx.V = (((_m3op2 ^ _m3op1) & (_m3op2 ^ _m3sub)) & 0x80000000u) != 0;
            // Same pattern for the field at offset 28: zero skips straight to the offset 24 check.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33699360u, true);
                goto l_2023620;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33699328u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33699428u, true);
            ctx.R14 = 33699357u;
            Recomp.PushActiveCall(33699356u);
            Funcs.FUN_02023664(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33699356u))
            {
                return;
            }
            l_202361C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33699328u, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 28u, ctx.R0);
            l_2023620:
            Scheduler.Cycles += CPUTiming.FetchCycles(33699360u, 3, true);
            ctx.R0 = Word(ctx.R4 + 24u);
            uint _m4op2 = ctx.R0;
            uint _m4op1 = 0u;
            uint _m4sub = _m4op2 - _m4op1;
            ctx.N = (int)_m4sub < 0;
            ctx.Z = _m4sub == 0u;
            ctx.C = _m4op2 >= _m4op1;
            ctx.V = (((_m4op2 ^ _m4op1) & (_m4op2 ^ _m4sub)) & 0x80000000u) != 0;
            // A zero field at offset 24 skips the indirect call and the clearing store.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33699376u, true);
                goto l_2023630;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33699360u, 3, true);
            // R0 still holds the field value, and it becomes the call argument. The target is the
            // word 12 bytes into the table whose address is the first word of the pointed-to
            // object.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 12u);
            uint _ir14t5 = ctx.R1;
            ctx.R14 = 33699373u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ir14t5, (_ir14t5 & 1) != 0);
            ctx.R14 = 33699373u;
            // LookupFunc turns the guest address into a callable routine. Bit 0 of the target
            // picks the state that JumpCycles charges for.
            Recomp.LookupFunc(_ir14t5)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33699372u))
            {
                return;
            }
            l_202362C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33699360u, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 24u, ctx.R0);
            l_2023630:
            Scheduler.Cycles += CPUTiming.FetchCycles(33699360u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33699400u);
            // Offset 8 receives a third constant, replacing the one written at the start, before
            // R4+8 is passed on.
            ctx.R0 = 34580732u;
            Memory.Write32(ctx.R4 + 8u, ctx.R0);
            // R0 = R4 + 8 is computed as an add with flags, so N, Z, C and V describe the
            // sub-object address.
            ctx.R0 = ctx.R4;
            uint _m5op1 = ctx.R0;
            uint _m5op2 = 8u;
            uint _m5add = _m5op1 + _m5op2;
            ctx.N = (int)_m5add < 0;
            ctx.Z = _m5add == 0u;
            ctx.C = _m5add < _m5op1;
            ctx.V = (((_m5op1 ^ _m5add) & (_m5op2 ^ _m5add)) & 0x80000000u) != 0;
            ctx.R0 = _m5add;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698188u, true);
            ctx.R14 = 33699389u;
            Recomp.PushActiveCall(33699388u);
            Funcs.FUN_0202318C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33699388u))
            {
                return;
            }
            l_202363C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33699360u, 2, true);
            // Adding zero copies R4 into R0 as the return value and sets N and Z from it, as a
            // flag-setting move would.
            uint _m6op1 = ctx.R4;
            uint _m6op2 = 0u;
            uint _m6add = _m6op1 + _m6op2;
            ctx.N = (int)_m6add < 0;
            ctx.Z = _m6add == 0u;
            ctx.C = _m6add < _m6op1;
            ctx.V = (((_m6op1 ^ _m6add) & (_m6op2 ^ _m6add)) & 0x80000000u) != 0;
            ctx.R0 = _m6add;
            // Pops the saved R4 and the return address from the slots written in the prologue,
            // then moves SP back up by 8.
            uint _sp1 = ctx.R13;
            uint _sp1_kp = _sp1;
            ctx.R4 = Memory.Read32(_sp1_kp);
            uint _ir14t7 = Memory.Read32(_sp1_kp + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp1_kp, 2, false);
            ctx.R13 = _sp1 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ir14t7, (_ir14t7 & 1) != 0);
            // A popped address that differs from the entry return address is handled as a jump.
            // Known resume labels inside this body continue there. Any other address inside the
            // body throws. Addresses outside the body go through IndirectJump and then TailJump.
            if ((_ir14t7 & 0xFFFFFFFE) != ret)
            {
                switch (_ir14t7 & 0xFFFFFFFE)
                {
                    case 33699346u: goto l_2023612;
                    case 33699360u: goto l_2023620;
                    case 33699372u: goto l_202362C;
                    case 33699376u: goto l_2023630;
                }
                // The range covers the body from just past its entry up to the next routine at
                // 33699404u. A target in that range that is not a listed label cannot be entered,
                // so it is reported.
                if ((_ir14t7 & 0xFFFFFFFE) is >= 33699322u and < 33699404u)
                {
                    throw Recomp.JumpError("FUN_020235F8", 33699390u, _ir14t7);
                }
                // R14 is read before IndirectJump, so TailJump receives the link value that was
                // current at the jump.
                uint _ir14t8 = ctx.R14;
                Recomp.IndirectJump(ctx, _ir14t7);
                Recomp.TailJump(ctx, _ir14t8, ret);
            }
            // Sets the Thumb state bit, CPSR bit 5, from bit 0 of the return address, so an odd
            // return address leaves the caller in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_ir14t7 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Decrements the signed 16-bit count at the address in R0 and calls FUN_02029A48 when the
        /// new count is zero; R0 returns the reloaded count.
        /// </summary>
        public static void FUN_0202364C(RecompContext ctx)
        {
            Recomp.NoteEntry(33699404u);
            uint ret = ctx.R14 & 0xFFFFFFFE;
            // Only one call site exists here, so a single resume check is enough.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33699424u))
            {
                goto l_2023660;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33699392u, 8, true);
            Recomp.NoteBlock(ctx, 33699404u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33699404u);
            }
            uint _ir13t17 = ctx.R13;
            uint _irand3 = _ir13t17 - 8u;
            Memory.Write32(_irand3, ctx.R4);
            Memory.Write32(_irand3 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_irand3, 2, true);
            ctx.R13 = _ir13t17 - 8u;
            // R1 is zero, so the halfword is read from R0 itself. For example, a count of 1
            // becomes 0 and triggers the call, while a count of 0 becomes 0xFFFF, which reloads as
            // -1 and skips it.
            ctx.R1 = 0u;
            uint _lshword1 = ctx.R0 + ctx.R1;
            ctx.R2 = SignedHalfword(_lshword1);
            ctx.R2 = ctx.R2 - 1u;
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            // The count is read back after the store so that R4 holds the sign-extended new value,
            // not the 32-bit result of the subtraction.
            uint _lshword2 = ctx.R0 + ctx.R1;
            ctx.R4 = SignedHalfword(_lshword2);
            uint _m1op2 = ctx.R4;
            uint _m1op1 = 0u;
            uint _m1sub = _m1op2 - _m1op1;
            ctx.N = (int)_m1sub < 0;
            ctx.Z = _m1sub == 0u;
            ctx.C = _m1op2 >= _m1op1;
            ctx.V = (((_m1op2 ^ _m1op1) & (_m1op2 ^ _m1sub)) & 0x80000000u) != 0;
            // The call runs only when the new count is exactly zero. Negative results leave Z
            // clear.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33699392u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33725000u, true);
                ctx.R14 = 33699425u;
                Recomp.PushActiveCall(33699424u);
                Funcs.FUN_02029A48(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33699424u))
                {
                    return;
                }
            }
            else
            {
                // On the path without a call, only the branch cycles to the shared epilogue are
                // charged.
                Scheduler.Cycles += CPUTiming.JumpCycles(33699424u, true);
            }
            l_2023660:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33699424u, 2, true);
            // R0 receives R4 as it stands here, with flags set as by a flag-setting move.
            uint _m2op1 = ctx.R4;
            uint _m2op2 = 0u;
            uint _m2add = _m2op1 + _m2op2;
            ctx.N = (int)_m2add < 0;
            ctx.Z = _m2add == 0u;
            ctx.C = _m2add < _m2op1;
            ctx.V = (((_m2op1 ^ _m2add) & (_m2op2 ^ _m2add)) & 0x80000000u) != 0;
            ctx.R0 = _m2add;
            uint _sp3 = ctx.R13;
            uint _sp3_kp = _sp3;
            ctx.R4 = Memory.Read32(_sp3_kp);
            uint _ir14t19 = Memory.Read32(_sp3_kp + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp3_kp, 2, false);
            ctx.R13 = _sp3 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ir14t19, (_ir14t19 & 1) != 0);
            // Same return handling as FUN_020235F8, except that the one resume label is tested
            // directly instead of through a switch.
            if ((_ir14t19 & 0xFFFFFFFE) != ret)
            {
                if ((_ir14t19 & 0xFFFFFFFE) == 33699424u)
                {
                    goto l_2023660;
                }
                if ((_ir14t19 & 0xFFFFFFFE) is >= 33699406u and < 33699428u)
                {
                    throw Recomp.JumpError("FUN_0202364C", 33699426u, _ir14t19);
                }
                uint _ir14t8 = ctx.R14;
                Recomp.IndirectJump(ctx, _ir14t19);
                Recomp.TailJump(ctx, _ir14t8, ret);
            }
            // The state bit is taken from the popped return address, as in the first routine.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_ir14t19 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Does the same as FUN_0202364C on the halfword at R0, except that a new count of zero
        /// calls FUN_02029B5C.
        /// </summary>
        public static void FUN_02023664(RecompContext ctx)
        {
            Recomp.NoteEntry(33699428u);
            uint ret = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33699448u))
            {
                goto l_2023678;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33699424u, 8, true);
            Recomp.NoteBlock(ctx, 33699428u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33699428u);
            }
            uint _ir13t21 = ctx.R13;
            uint _irand5 = _ir13t21 - 8u;
            Memory.Write32(_irand5, ctx.R4);
            Memory.Write32(_irand5 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_irand5, 2, true);
            ctx.R13 = _ir13t21 - 8u;
            ctx.R1 = 0u;
            uint _lshword3 = ctx.R0 + ctx.R1;
            // Example: a count of 3 is stored back as 2. R4 becomes 2, Z stays clear and no call
            // is made.
            ctx.R2 = SignedHalfword(_lshword3);
            ctx.R2 = ctx.R2 - 1u;
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            uint _lshword4 = ctx.R0 + ctx.R1;
            ctx.R4 = SignedHalfword(_lshword4);
            uint _m1op2 = ctx.R4;
            uint _m1op1 = 0u;
            uint _m1sub = _m1op2 - _m1op1;
            ctx.N = (int)_m1sub < 0;
            ctx.Z = _m1sub == 0u;
            ctx.C = _m1op2 >= _m1op1;
            ctx.V = (((_m1op2 ^ _m1op1) & (_m1op2 ^ _m1sub)) & 0x80000000u) != 0;
            // Only a count that has just reached zero causes the call. Its resume label is the
            // shared epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33699424u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33725276u, true);
                ctx.R14 = 33699449u;
                Recomp.PushActiveCall(33699448u);
                Funcs.FUN_02029B5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33699448u))
                {
                    return;
                }
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33699448u, true);
            }
            l_2023678:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33699424u, 2, true);
            uint _m2op1 = ctx.R4;
            uint _m2op2 = 0u;
            uint _m2add = _m2op1 + _m2op2;
            ctx.N = (int)_m2add < 0;
            ctx.Z = _m2add == 0u;
            ctx.C = _m2add < _m2op1;
            ctx.V = (((_m2op1 ^ _m2add) & (_m2op2 ^ _m2add)) & 0x80000000u) != 0;
            ctx.R0 = _m2add;
            uint _sp5 = ctx.R13;
            uint _sp5_kp = _sp5;
            ctx.R4 = Memory.Read32(_sp5_kp);
            uint _ir14t23 = Memory.Read32(_sp5_kp + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp5_kp, 2, false);
            ctx.R13 = _sp5 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ir14t23, (_ir14t23 & 1) != 0);
            // Any return address other than the entry one takes the same jump path as in the
            // routines above.
            if ((_ir14t23 & 0xFFFFFFFE) != ret)
            {
                if ((_ir14t23 & 0xFFFFFFFE) == 33699448u)
                {
                    goto l_2023678;
                }
                if ((_ir14t23 & 0xFFFFFFFE) is >= 33699430u and < 33699452u)
                {
                    throw Recomp.JumpError("FUN_02023664", 33699450u, _ir14t23);
                }
                uint _ir14t8 = ctx.R14;
                Recomp.IndirectJump(ctx, _ir14t23);
                Recomp.TailJump(ctx, _ir14t8, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_ir14t23 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// With R1 zero, it just returns the word at R0+52. Otherwise it stores R1 at offset 52,
        /// selects an entry of the table pointed to at offset 48, and copies five words from a
        /// nonzero entry. It returns the stored value in R0.
        /// </summary>
        public static void FUN_0202367C(RecompContext ctx)
        {
            Recomp.NoteEntry(33699452u);
            uint ret = ctx.R14 & 0xFFFFFFFE;
            // Resume points here are branch targets inside the body, not call returns.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33699460u))
                {
                    goto l_2023684;
                }
                if (Recomp.TakePendingResume(33699474u))
                {
                    goto l_2023692;
                }
                if (Recomp.TakePendingResume(33699504u))
                {
                    goto l_20236B0;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33699424u, 2, true);
            Recomp.NoteBlock(ctx, 33699452u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33699452u);
            }
            uint _m1op1 = ctx.R1;
            uint _m1op2 = 0u;
            uint _m1sub = _m1op1 - _m1op2;
            ctx.N = (int)_m1sub < 0;
            ctx.Z = _m1sub == 0u;
            ctx.C = _m1op1 >= _m1op2;
            ctx.V = (((_m1op1 ^ _m1op2) & (_m1op1 ^ _m1sub)) & 0x80000000u) != 0;
            // A nonzero R1 takes the store-and-copy path. With R1 zero, the routine leaves the
            // object unchanged.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33699460u, true);
                goto l_2023684;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33699456u, 2, true);
            // R0 is replaced by the word at offset 52, so the caller gets the current stored value
            // instead of the object pointer.
            ctx.R0 = Word(ctx.R0 + 52u);
            uint _ir14t10 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ir14t10, (_ir14t10 & 1) != 0);
            if ((_ir14t10 & 0xFFFFFFFE) != ret)
            {
                switch (_ir14t10 & 0xFFFFFFFE)
                {
                    case 33699460u: goto l_2023684;
                    case 33699474u: goto l_2023692;
                    case 33699504u: goto l_20236B0;
                }
                if ((_ir14t10 & 0xFFFFFFFE) is >= 33699454u and < 33699508u)
                {
                    throw Recomp.JumpError("FUN_0202367C", 33699458u, _ir14t10);
                }
                uint _ir14t11 = ctx.R14;
                Recomp.IndirectJump(ctx, _ir14t10);
                Recomp.TailJump(ctx, _ir14t11, ret);
            }
            // No registers were pushed on this path, so the state bit comes directly from R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            l_2023684:
            Scheduler.Cycles += CPUTiming.FetchCycles(33699456u, 6, true);
            // The table pointer is loaded before R1 is stored into offset 52. The first word of
            // the table is the entry count.
            ctx.R3 = Word(ctx.R0 + 48u);
            Memory.Write32(ctx.R0 + 52u, ctx.R1);
            ctx.R2 = Word(ctx.R3);
            // The index is 1-based, so it is reduced by one before being used as an array slot.
            ctx.R1 = ctx.R1 - 1u;
            uint _m2op2 = ctx.R1;
            uint _m2op3 = ctx.R2;
            // Only C is set, as an unsigned compare. An index at or beyond the count sets C and is
            // clamped, and the unsigned compare also catches a zero count.
            ctx.C = _m2op2 >= _m2op3;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33699474u, true);
                goto l_2023692;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33699456u, 1, true);
            // Clamps to the last slot. For example, R1 = 5 with a count of 3 gives 4 >= 3, so slot
            // 2 is used.
            ctx.R1 = ctx.R2 - 1u;
            l_2023692:
            Scheduler.Cycles += CPUTiming.FetchCycles(33699456u, 5, true);
            // The entry address is read from table + 4 + 4 × slot, because the slots begin after
            // the count word. Slot 2 reads table + 12.
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R3 + ctx.R1;
            ctx.R2 = Word(ctx.R1 + 4u);
            uint _m3op2 = ctx.R2;
            uint _m3op1 = 0u;
            uint _m3sub = _m3op2 - _m3op1;
            ctx.N = (int)_m3sub < 0;
            ctx.Z = _m3sub == 0u;
            ctx.C = _m3op2 >= _m3op1;
            ctx.V = (((_m3op2 ^ _m3op1) & (_m3op2 ^ _m3sub)) & 0x80000000u) != 0;
            // A null entry leaves offsets 24 to 40 unchanged, but offset 52 has already been
            // updated.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33699504u, true);
                goto l_20236B0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33699456u, 2, true);
            // Copies the words at offsets 24, 28, 32, 36 and 40 of the entry into the same offsets
            // of the object, one by one.
            Scheduler.Cycles += CPUTiming.FetchCycles(33699488u, 8, true);
            ctx.R1 = Word(ctx.R2 + 24u);
            Memory.Write32(ctx.R0 + 24u, ctx.R1);
            ctx.R1 = Word(ctx.R2 + 28u);
            Memory.Write32(ctx.R0 + 28u, ctx.R1);
            ctx.R1 = Word(ctx.R2 + 32u);
            Memory.Write32(ctx.R0 + 32u, ctx.R1);
            ctx.R1 = Word(ctx.R2 + 36u);
            Memory.Write32(ctx.R0 + 36u, ctx.R1);
            ctx.R1 = Word(ctx.R2 + 40u);
            Memory.Write32(ctx.R0 + 40u, ctx.R1);
            l_20236B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33699488u, 2, true);
            // The result is reloaded from offset 52, so it equals the R1 stored above, not the
            // clamped slot.
            ctx.R0 = Word(ctx.R0 + 52u);
            uint _ir14t14 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ir14t14, (_ir14t14 & 1) != 0);
            // The final return uses the same switch as the early exit, with the error address
            // shifted to this return.
            if ((_ir14t14 & 0xFFFFFFFE) != ret)
            {
                switch (_ir14t14 & 0xFFFFFFFE)
                {
                    case 33699460u: goto l_2023684;
                    case 33699474u: goto l_2023692;
                    case 33699504u: goto l_20236B0;
                }
                if ((_ir14t14 & 0xFFFFFFFE) is >= 33699454u and < 33699508u)
                {
                    throw Recomp.JumpError("FUN_0202367C", 33699506u, _ir14t14);
                }
                uint _ir14t15 = ctx.R14;
                Recomp.IndirectJump(ctx, _ir14t14);
                Recomp.TailJump(ctx, _ir14t15, ret);
            }
            // As on the early exit, the state bit is taken from the unchanged R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
