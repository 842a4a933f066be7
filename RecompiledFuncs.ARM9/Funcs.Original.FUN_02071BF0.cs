/*
 * Dispatches on a halfword field at offset 68 of the object passed in R0, emulating one guest
 * function with explicit registers, flags, a stack in guest memory and a cycle count. Values 9, 33
 * and 40 each lead to one or more three-call chains; any other value returns at once. Each chain
 * calls FUN_020C9E64 with a constant in R0 and goes on only if it returns zero. It then calls
 * FUN_02030AB4 on the word at object offset 40 plus 4, and calls FUN_0205A9C8 only if that result
 * is not negative. Pending resumes re-enter at the label after a call, and every exit pops the
 * saved registers before returning.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes all input and output through ctx. R0 must point to the object being dispatched on,
        /// R13 must be a usable guest stack pointer, and R14 holds the caller's return address.
        /// </summary>
        public static void FUN_02071BF0(RecompContext ctx)
        {
            // Records the entry address before any resume handling, so resumed runs are noted too.
            Recomp.NoteEntry(34020336u);
            // Holds the caller's return address with bit 0 cleared. Each exit compares the popped
            // return address with this value to tell a plain return from a jump that must be
            // dispatched.
            uint currentModeFlags = ctx.R14 & 4294967294u;
            // Re-enters the body at the label bound to a pending resume address and skips the
            // prologue. The stack frame pushed on the first run is still in place, so the later
            // pops stay balanced.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34020358u)) goto L0;
                if (Recomp.TakePendingResume(34020368u)) goto L1;
                if (Recomp.TakePendingResume(34020382u)) goto L2;
                if (Recomp.TakePendingResume(34020394u)) goto L3;
                if (Recomp.TakePendingResume(34020404u)) goto L4;
                if (Recomp.TakePendingResume(34020418u)) goto L5;
                if (Recomp.TakePendingResume(34020430u)) goto L6;
                if (Recomp.TakePendingResume(34020432u)) goto L7;
                if (Recomp.TakePendingResume(34020444u)) goto L8;
                if (Recomp.TakePendingResume(34020458u)) goto L9;
                if (Recomp.TakePendingResume(34020470u)) goto L10;
                if (Recomp.TakePendingResume(34020472u)) goto L11;
                if (Recomp.TakePendingResume(34020482u)) goto L12;
                if (Recomp.TakePendingResume(34020496u)) goto L13;
                if (Recomp.TakePendingResume(34020508u)) goto L14;
            }
            // Charges the first block of 6 instructions and checks for due events once, on the
            // normal entry path only.
            Scheduler.Cycles += CPUTiming.FetchCycles(34020320u, 6, true);
            Recomp.NoteBlock(ctx, 34020336u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34020336u);
            }

            uint v0 = ctx.R13;
            // Pushes R4, R5, R6 and R14 as a 16-byte frame in ascending order below the old stack
            // pointer. Every exit block reads the four words back in the same order.
            uint v1 = v0 - 16u;
            Memory.Write32(v1, ctx.R4);
            Memory.Write32(v1 + 4u, ctx.R5);
            Memory.Write32(v1 + 8u, ctx.R6);
            Memory.Write32(v1 + 12u, ctx.R14);
            // Takes back the saving allowed for the four stores being sequential accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v1, 4, true);
            ctx.R13 = v0 - 16u;
            // Copies the object pointer into R5 because R0 is overwritten by the field load and by
            // every call's result.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 68u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint v2 = ctx.R0;
            // Compares the field with 9. A match falls through past the else block into L0, which
            // is why that branch has no goto.
            uint v3 = 9u;
            uint v4 = v2 - v3;
            ctx.Z = v4 == 0u;
            ctx.C = v2 >= v3;
            ctx.V = (((v2 ^ v3) & (v2 ^ v4))>>31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34020358u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34020320u, 2, true);
                uint v5 = ctx.R0;
                uint v6 = 33u;
                uint v7 = v5 - v6;
                ctx.Z = v7 == 0u;
                ctx.V = (((v5 ^ v6) & (v5 ^ v7))>>31) != 0;
                // Only Z and V are recomputed here, and only Z is tested for the branch to L7.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34020432u, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34020352u, 2, true);
                uint v8 = ctx.R0;
                uint v9 = 40u;
                uint v10 = v8 - v9;
                ctx.N = (int)v10 < 0;
                ctx.Z = v10 == 0u;
                ctx.C = v8 >= v9;
                ctx.V = (((v8 ^ v9) & (v8 ^ v10))>>31) != 0;
                if (ctx.Z)
                {
                    // Value 40 jumps to L11. Any value other than 9, 33 and 40 runs the pop and
                    // return that follows.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34020472u, true);
                    goto L11;
                }
                // The extra cycle is charged on top of the single-instruction fetch for the pop.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34020352u, 1, true);
                uint v11 = ctx.R13;
                uint v12 = v11;
                ctx.R4 = Memory.Read32(v12);
                ctx.R5 = Memory.Read32(v12 + 4u);
                ctx.R6 = Memory.Read32(v12 + 8u);
                // The saved link register becomes the branch target rather than being written to a
                // register.
                uint v13 = Memory.Read32(v12 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v12, 4, false);
                ctx.R13 = v11 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(v13, (v13 & 1u) != 0u);
                // Returning to the caller's own address skips dispatch and just restores the Thumb
                // bit and returns.
                if ((v13 & 4294967294u) != currentModeFlags)
                {
                    // Popped addresses that match a label inside this function re-enter that label
                    // instead of leaving it.
                    switch (v13 & 4294967294u)
                    {
                        case 34020358u: goto L0;
                        case 34020394u: goto L3;
                        case 34020432u: goto L7;
                        case 34020472u: goto L11;
                        case 34020508u: goto L14;
                        default:
                            // The unsigned subtraction makes this one check cover both bounds. It
                            // throws for any address in [34020338, 34020536) that has no label.
                            // Any address below the range wraps to a large number: 34020337 −
                            // 34020338 gives 4294967295, which is not less than 198.
                            if ((v13 & 4294967294u) - 34020338u < 198u) throw Recomp.JumpError("FUN_02071BF0", 34020356u, v13);
                            uint v14 = ctx.R14;
                            // Runs the outside target through IndirectJump, then hands the saved
                            // link register and the entry return address to TailJump before
                            // returning.
                            Recomp.IndirectJump(ctx, v13);
                            Recomp.TailJump(ctx, v14, currentModeFlags);
                            break;
                    }
                }
                // The mask 4294967263 clears only CPSR bit 5, the Thumb state bit, which is then
                // set from bit 0 of the popped return address. Returning to an odd address
                // therefore resumes in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (((v13 & 1u) << 5)), 255);
                return;
            }

            // Path for field value 9. It runs this chain and then falls into the L3 chain, so both
            // constants 845 and 211 are tried.
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34020352u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34020512u);
            ctx.R0 = 845u;
            ctx.R1 = 0u;
            uint v15 = 0u;
            ctx.N = (int)v15 < 0;
            ctx.Z = v15 == 0u;
            // Zero is kept in R6 so the later FUN_0205A9C8 call can pass it as R2.
            ctx.R6 = v15;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381412u, true);
            // The link value is the resume address plus 1. Bit 0 set marks a Thumb return, which
            // the popped-address checks mask off.
            ctx.R14 = 34020369u;
            Recomp.PushActiveCall(34020368u);
            FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            // If the callee began unwinding and this return point cannot take the resume, the
            // function leaves immediately without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020368u)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34020352u, 2, true);
            uint v16 = ctx.R0;
            uint v17 = 0u;
            uint v18 = v16 - v17;
            ctx.Z = v18 == 0u;
            ctx.C = v16 >= v17;
            ctx.V = (((v16 ^ v17) & (v16 ^ v18))>>31) != 0;
            // A nonzero result from FUN_020C9E64 skips the rest of this chain and goes to the 211
            // chain.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34020394u, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34020352u, 5, true);
            // Loads the pointer into R4 rather than R5, so R5 still holds the object when the L3
            // chain reads offset 40 again.
            ctx.R4 = Loads.Word(ctx.R5 + 40u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34020516u);
            ctx.R1 = 34611266u;
            uint v19 = ctx.R4;
            uint v20 = 4u;
            // Computes pointer + 4 as the first argument, setting NZCV as an add would, with C
            // taken from unsigned wraparound.
            uint v21 = v19 + v20;
            ctx.N = (int)v21 < 0;
            ctx.Z = v21 == 0u;
            ctx.C = v21 < v19;
            ctx.V = (((v19 ^ v21) & (v20 ^ v21))>>31) != 0;
            ctx.R0 = v21;
            Scheduler.Cycles += CPUTiming.JumpCycles(33753780u, true);
            ctx.R14 = 34020383u;
            Recomp.PushActiveCall(34020382u);
            FUN_02030AB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020382u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34020352u, 1, true) + CPUTiming.FetchCycles(34020384u, 1, true);
            // Adding zero copies the result into R1 and sets the flags, so N is just the sign bit
            // of the returned value.
            uint v22 = ctx.R0;
            uint v23 = 0u;
            uint v24 = v22 + v23;
            ctx.N = (int)v24 < 0;
            ctx.C = v24 < v22;
            ctx.V = (((v22 ^ v24) & (v23 ^ v24))>>31) != 0;
            ctx.R1 = v24;
            // A negative result skips FUN_0205A9C8. Zero or any positive value goes on to the
            // call.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34020394u, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34020384u, 4, true);
            ctx.R0 = ctx.R4 + 4u;
            uint v25 = ctx.R6;
            uint v26 = 0u;
            uint v27 = v25 + v26;
            ctx.N = (int)v27 < 0;
            ctx.Z = v27 == 0u;
            ctx.C = v27 < v25;
            ctx.V = (((v25 ^ v27) & (v26 ^ v27))>>31) != 0;
            // Passes R6, which is still zero from L0, as the third argument.
            ctx.R2 = v27;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
            ctx.R14 = 34020395u;
            Recomp.PushActiveCall(34020394u);
            FUN_0205A9C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020394u)) return;
            // Reached after the 845 chain or straight from its skip branches. It is also a jump
            // target for popped return addresses.
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34020384u, 5, true);
            ctx.R0 = 211u;
            ctx.R1 = 0u;
            uint v28 = 0u;
            ctx.N = (int)v28 < 0;
            ctx.Z = v28 == 0u;
            // R4 is cleared here and passed later as R2 for FUN_0205A9C8.
            ctx.R4 = v28;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381412u, true);
            ctx.R14 = 34020405u;
            Recomp.PushActiveCall(34020404u);
            FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020404u)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34020384u, 2, true);
            uint v29 = ctx.R0;
            uint v30 = 0u;
            uint v31 = v29 - v30;
            ctx.N = (int)v31 < 0;
            ctx.Z = v31 == 0u;
            ctx.C = v29 >= v30;
            ctx.V = (((v29 ^ v30) & (v29 ^ v31))>>31) != 0;
            // A nonzero result ends the function through the L14 pop.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34020508u, true);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34020384u, 4, true) + CPUTiming.FetchCycles(34020416u, 1, true);
            // R5 can be overwritten now because no later step in this path needs the object
            // pointer.
            ctx.R5 = Loads.Word(ctx.R5 + 40u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34020520u);
            ctx.R1 = 34611275u;
            uint v32 = ctx.R5;
            uint v33 = 4u;
            uint v34 = v32 + v33;
            ctx.N = (int)v34 < 0;
            ctx.Z = v34 == 0u;
            ctx.C = v34 < v32;
            ctx.V = (((v32 ^ v34) & (v33 ^ v34))>>31) != 0;
            ctx.R0 = v34;
            Scheduler.Cycles += CPUTiming.JumpCycles(33753780u, true);
            ctx.R14 = 34020419u;
            Recomp.PushActiveCall(34020418u);
            FUN_02030AB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020418u)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34020416u, 2, true);
            uint v35 = ctx.R0;
            uint v36 = 0u;
            uint v37 = v35 + v36;
            ctx.N = (int)v37 < 0;
            ctx.Z = v37 == 0u;
            ctx.C = v37 < v35;
            ctx.V = (((v35 ^ v37) & (v36 ^ v37))>>31) != 0;
            ctx.R1 = v37;
            // A negative FUN_02030AB4 result skips the last call and exits through L14.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34020508u, true);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34020416u, 4, true);
            ctx.R0 = ctx.R5 + 4u;
            uint v38 = ctx.R4;
            uint v39 = 0u;
            uint v40 = v38 + v39;
            ctx.N = (int)v40 < 0;
            ctx.Z = v40 == 0u;
            ctx.C = v40 < v38;
            ctx.V = (((v38 ^ v40) & (v39 ^ v40))>>31) != 0;
            ctx.R2 = v40;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
            ctx.R14 = 34020431u;
            Recomp.PushActiveCall(34020430u);
            // Receives R0 = pointer + 4, R1 = the index-like result, and R2 = 0 from R4.
            FUN_0205A9C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020430u)) return;
            // Exit block for the path that started at value 9. It is the same pop-and-return
            // sequence as the other exits, with its own error location.
            L6:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34020416u, 1, true);
            uint v41 = ctx.R13;
            uint v42 = v41;
            ctx.R4 = Memory.Read32(v42);
            ctx.R5 = Memory.Read32(v42 + 4u);
            ctx.R6 = Memory.Read32(v42 + 8u);
            uint v43 = Memory.Read32(v42 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v42, 4, false);
            ctx.R13 = v41 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(v43, (v43 & 1u) != 0u);
            if ((v43 & 4294967294u) != currentModeFlags)
            {
                switch (v43 & 4294967294u)
                {
                    case 34020358u: goto L0;
                    case 34020394u: goto L3;
                    case 34020432u: goto L7;
                    case 34020472u: goto L11;
                    case 34020508u: goto L14;
                    default:
                        // The location passed to JumpError identifies which exit block saw the bad
                        // address.
                        if ((v43 & 4294967294u) - 34020338u < 198u) throw Recomp.JumpError("FUN_02071BF0", 34020430u, v43);
                        uint v44 = ctx.R14;
                        Recomp.IndirectJump(ctx, v43);
                        Recomp.TailJump(ctx, v44, currentModeFlags);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (((v43 & 1u) << 5)), 255);
            return;

            // Path for field value 33. It follows the same three-call pattern as L3 with a
            // different first argument and R1 constant.
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34020416u, 6, true);
            ctx.R0 = 215u;
            // Builds the argument as 215 << 2 = 860.
            uint v45 = ctx.R0 << 2;
            // The carry is bit 30 of the original value, the last bit shifted out. For 215 that
            // bit is clear, so C becomes false.
            ctx.C = (ctx.R0 & 1073741824u) != 0u;
            ctx.R0 = v45;
            ctx.R1 = 0u;
            uint v46 = 0u;
            ctx.N = (int)v46 < 0;
            ctx.Z = v46 == 0u;
            ctx.R4 = v46;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381412u, true);
            ctx.R14 = 34020445u;
            Recomp.PushActiveCall(34020444u);
            FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020444u)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34020416u, 2, true);
            uint v47 = ctx.R0;
            uint v48 = 0u;
            uint v49 = v47 - v48;
            ctx.N = (int)v49 < 0;
            ctx.Z = v49 == 0u;
            ctx.C = v47 >= v48;
            ctx.V = (((v47 ^ v48) & (v47 ^ v49))>>31) != 0;
            // A nonzero result goes to L14 and not to L10. Both blocks pop the same frame and
            // return.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34020508u, true);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34020448u, 5, true);
            // Replaces the object pointer with the pointer stored at offset 40, as in the other
            // chains.
            ctx.R5 = Loads.Word(ctx.R5 + 40u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34020524u);
            ctx.R1 = 34611284u;
            uint v50 = ctx.R5;
            uint v51 = 4u;
            uint v52 = v50 + v51;
            ctx.N = (int)v52 < 0;
            ctx.Z = v52 == 0u;
            ctx.C = v52 < v50;
            ctx.V = (((v50 ^ v52) & (v51 ^ v52))>>31) != 0;
            ctx.R0 = v52;
            Scheduler.Cycles += CPUTiming.JumpCycles(33753780u, true);
            ctx.R14 = 34020459u;
            Recomp.PushActiveCall(34020458u);
            FUN_02030AB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020458u)) return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34020448u, 2, true);
            uint v53 = ctx.R0;
            uint v54 = 0u;
            uint v55 = v53 + v54;
            ctx.N = (int)v55 < 0;
            ctx.Z = v55 == 0u;
            ctx.C = v55 < v53;
            ctx.V = (((v53 ^ v55) & (v54 ^ v55))>>31) != 0;
            ctx.R1 = v55;
            // A negative result skips FUN_0205A9C8.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34020508u, true);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34020448u, 4, true);
            ctx.R0 = ctx.R5 + 4u;
            uint v56 = ctx.R4;
            uint v57 = 0u;
            uint v58 = v56 + v57;
            ctx.N = (int)v58 < 0;
            ctx.Z = v58 == 0u;
            ctx.C = v58 < v56;
            ctx.V = (((v56 ^ v58) & (v57 ^ v58))>>31) != 0;
            // R2 is zero, cleared in R4 at L7.
            ctx.R2 = v58;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
            ctx.R14 = 34020471u;
            Recomp.PushActiveCall(34020470u);
            FUN_0205A9C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020470u)) return;
            // Exit block reached after the 860 chain completes both calls.
            L10:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34020448u, 1, true);
            uint v59 = ctx.R13;
            uint v60 = v59;
            ctx.R4 = Memory.Read32(v60);
            ctx.R5 = Memory.Read32(v60 + 4u);
            ctx.R6 = Memory.Read32(v60 + 8u);
            uint v61 = Memory.Read32(v60 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v60, 4, false);
            ctx.R13 = v59 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(v61, (v61 & 1u) != 0u);
            // As at every exit, a popped address equal to the entry return address returns without
            // dispatch.
            if ((v61 & 4294967294u) != currentModeFlags)
            {
                switch (v61 & 4294967294u)
                {
                    case 34020358u: goto L0;
                    case 34020394u: goto L3;
                    case 34020432u: goto L7;
                    case 34020472u: goto L11;
                    case 34020508u: goto L14;
                    default:
                        // Throws for an address inside the function's range that matches no label.
                        if ((v61 & 4294967294u) - 34020338u < 198u) throw Recomp.JumpError("FUN_02071BF0", 34020470u, v61);
                        uint v62 = ctx.R14;
                        Recomp.IndirectJump(ctx, v61);
                        Recomp.TailJump(ctx, v62, currentModeFlags);
                        break;
                }
            }
            // Sets CPSR bit 5 from bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (((v61 & 1u) << 5)), 255);
            return;

            // Path for field value 40. It uses argument 862 and the last R1 constant.
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34020448u, 4, true) + CPUTiming.FetchCycles(34020480u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34020528u);
            ctx.R0 = 862u;
            ctx.R1 = 0u;
            uint v63 = 0u;
            ctx.N = (int)v63 < 0;
            ctx.Z = v63 == 0u;
            ctx.R4 = v63;
            // Charges the branch to FUN_020C9E64 before the call runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(34381412u, true);
            ctx.R14 = 34020483u;
            Recomp.PushActiveCall(34020482u);
            FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020482u)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34020480u, 2, true);
            uint v64 = ctx.R0;
            uint v65 = 0u;
            uint v66 = v64 - v65;
            ctx.N = (int)v66 < 0;
            ctx.Z = v66 == 0u;
            ctx.C = v64 >= v65;
            ctx.V = (((v64 ^ v65) & (v64 ^ v66))>>31) != 0;
            // A nonzero result jumps to L14.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34020508u, true);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34020480u, 5, true);
            // Loads the object's offset-40 pointer into R5.
            ctx.R5 = Loads.Word(ctx.R5 + 40u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34020532u);
            ctx.R1 = 34611295u;
            uint v67 = ctx.R5;
            uint v68 = 4u;
            uint v69 = v67 + v68;
            ctx.N = (int)v69 < 0;
            ctx.Z = v69 == 0u;
            ctx.C = v69 < v67;
            ctx.V = (((v67 ^ v69) & (v68 ^ v69))>>31) != 0;
            ctx.R0 = v69;
            Scheduler.Cycles += CPUTiming.JumpCycles(33753780u, true);
            ctx.R14 = 34020497u;
            Recomp.PushActiveCall(34020496u);
            FUN_02030AB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020496u)) return;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34020480u, 2, true);
            uint v70 = ctx.R0;
            uint v71 = 0u;
            uint v72 = v70 + v71;
            ctx.N = (int)v72 < 0;
            ctx.Z = v72 == 0u;
            ctx.C = v72 < v70;
            ctx.V = (((v70 ^ v72) & (v71 ^ v72))>>31) != 0;
            ctx.R1 = v72;
            // A negative result also exits through L14.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34020508u, true);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34020480u, 4, true);
            ctx.R0 = ctx.R5 + 4u;
            uint v73 = ctx.R4;
            uint v74 = 0u;
            uint v75 = v73 + v74;
            ctx.N = (int)v75 < 0;
            ctx.Z = v75 == 0u;
            ctx.C = v75 < v73;
            ctx.V = (((v73 ^ v75) & (v74 ^ v75))>>31) != 0;
            ctx.R2 = v75;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
            // The return point is L14, so finishing this call falls straight into the shared exit
            // block.
            ctx.R14 = 34020509u;
            Recomp.PushActiveCall(34020508u);
            FUN_0205A9C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020508u)) return;
            // Shared exit block. It is the target of the early exits from the 211, 860 and 862
            // chains, and it is where the 862 chain ends when it runs to completion.
            L14:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34020480u, 1, true);
            uint v76 = ctx.R13;
            uint v77 = v76;
            ctx.R4 = Memory.Read32(v77);
            ctx.R5 = Memory.Read32(v77 + 4u);
            ctx.R6 = Memory.Read32(v77 + 8u);
            uint v78 = Memory.Read32(v77 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v77, 4, false);
            ctx.R13 = v76 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(v78, (v78 & 1u) != 0u);
            // Compares the popped return address with the caller's address, as at every exit.
            if ((v78 & 4294967294u) != currentModeFlags)
            {
                switch (v78 & 4294967294u)
                {
                    case 34020358u: goto L0;
                    case 34020394u: goto L3;
                    case 34020432u: goto L7;
                    case 34020472u: goto L11;
                    case 34020508u: goto L14;
                    default:
                        // An in-range address with no matching label is reported from this exit's
                        // location.
                        if ((v78 & 4294967294u) - 34020338u < 198u) throw Recomp.JumpError("FUN_02071BF0", 34020508u, v78);
                        uint v79 = ctx.R14;
                        Recomp.IndirectJump(ctx, v78);
                        Recomp.TailJump(ctx, v79, currentModeFlags);
                        break;
                }
            }
            // Restores Thumb state from bit 0 of the popped return address, then returns to the
            // caller.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (((v78 & 1u) << 5)), 255);
        }
    }
}
