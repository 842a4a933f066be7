/*
 * Five routines run over a shared register context ctx, read and write emulated memory through
 * Write32, Read32 and Loads.Word, and add each step's cost to the shared Cycles counter.
 * FUN_0200A268 and FUN_0200A2B0 both call FUN_0200A230, FUN_0200A230 and FUN_0200A200 call further
 * routines with arguments in R0 to R3, and FUN_0200A2D8 only follows one pointer chain. Each
 * routine that makes calls saves some registers and R14 below R13, restores them at its end, and
 * treats the popped return address as its exit. Labels after each call let a pending resume
 * re-enter a routine midway, and an unwinding call makes the routine return early.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;
using Timing = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Treats R0 as a pointer to a pointer, calls FUN_02009D68 twice (first with R1 = 2,
            /// then with R1 = 6, both with R2 = 1), and between the calls fills offsets 12, 16 and
            /// 20 of the block that R0 points to.
            /// </summary>
            public static void FUN_0200A200(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200a200u);
                // The caller's return address with bit 0 cleared; the popped address is compared
                // against it at the end to tell a plain return from a jump elsewhere.
                var returnTarget = ctx.R14 & ~1u;
                // A resume pending for one of the two call sites skips the prologue and continues
                // right after that call, so the saved frame must already sit at R13 because the
                // epilogue pops from it.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0200a20eu)) {
                        goto fun_0200a20e;
                    }
                    if (Recomp.TakePendingResume(0x0200a228u)) {
                        goto fun_0200a228;
                    }
                }
                Cycles += Timing.FetchCycles(0x0200a200u, 7, true);
                Recomp.NoteBlock(ctx, 0x0200a200u);
                // Pending events are handled once Cycles reaches NextEvent; in this routine that
                // check runs only at entry.
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200a200u);
                // Pushes R3, R4, R5 and R14 as four words from R13 - 16 upward, lowest register at
                // the lowest address; R13 is lowered only after the stores, and the epilogue pops
                // the words in the same order.
                var newSP_a200 = ctx.R13 - 0x10;
                Write32(newSP_a200, ctx.R3);
                Write32(newSP_a200 + 4, ctx.R4);
                Write32(newSP_a200 + 8, ctx.R5);
                Write32(newSP_a200 + 12, ctx.R14);
                Cycles -= Timing.SequentialSaving(newSP_a200, 4, true);
                ctx.R13 -= 0x10;
                // Adding zero is a flag-setting copy: R5 gets R0, C is false because the sum never
                // drops below the operand, and V is false because a ^ a is 0; N and Z are not
                // written here.
                var tmp_a202_1 = ctx.R0;
                var tmp_a202_2 = 0u;
                var tmp_a204_1 = tmp_a202_1 + tmp_a202_2;
                ctx.C = tmp_a204_1 < tmp_a202_1;
                ctx.V = (int)((tmp_a202_1 ^ tmp_a204_1) & (tmp_a202_2 ^ tmp_a204_1)) < 0;
                ctx.R5 = tmp_a204_1;
                // R4 is set to 1 with N and Z cleared and is read again after the call for the
                // store at offset 20.
                ctx.R1 = 2u;
                ctx.R2 = 1u;
                var tmp_a206_1 = 1u;
                ctx.N = (int)tmp_a206_1 < 0;
                ctx.Z = tmp_a206_1 == 0;
                ctx.R4 = tmp_a206_1;
                Cycles += Timing.JumpCycles(0x02009d68u, true);
                // R14 is the address after the call with bit 0 set, and PushActiveCall and
                // PopActiveCall bracket the call with the call-site address 0x0200a20e.
                ctx.R14 = 0x0200a20fu;
                Recomp.PushActiveCall(0x0200a20eu);
                FUN_02009D68(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and TryResumeAt does not claim this call site, the
                // routine returns at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a20eu)) {
                    return;
                }
            // The word at R5 is loaded again before each of the three stores, which put 0, the
            // constant 0x021162e0 and R4 (1) at offsets 12, 16 and 20 of the block it points to.
            fun_0200a20e:
                Cycles += Timing.FetchCycles(0x0200a200u, 9, true) + Timing.FetchCycles(0x0200a220u, 4, true);
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R1 = 0u;
                Write32(ctx.R0 + 12, ctx.R1);
                Cycles += Timing.ReadWordCycles(0x0200a22cu);
                ctx.R1 = 0x021162e0u;
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R2 = 1u;
                Write32(ctx.R0 + 16, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R1 = 6u;
                Write32(ctx.R0 + 20, ctx.R4);
                // The second call gets R0 = R5 (the first argument again) through a zero-add that
                // sets N and Z from it, with R1 = 6 and R2 = 1 set between the stores above.
                var tmp_a210_1 = ctx.R5;
                var tmp_a210_2 = 0u;
                var tmp_a212_1 = tmp_a210_1 + tmp_a210_2;
                ctx.N = (int)tmp_a212_1 < 0;
                ctx.Z = tmp_a212_1 == 0;
                ctx.C = tmp_a212_1 < tmp_a210_1;
                ctx.V = (int)((tmp_a210_1 ^ tmp_a212_1) & (tmp_a210_2 ^ tmp_a212_1)) < 0;
                ctx.R0 = tmp_a212_1;
                Cycles += Timing.JumpCycles(0x02009d68u, true);
                ctx.R14 = 0x0200a229u;
                Recomp.PushActiveCall(0x0200a228u);
                FUN_02009D68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a228u)) {
                    return;
                }
            fun_0200a228:
                Cycles += 1 + Timing.FetchCycles(0x0200a220u, 1, true);
                // Epilogue: R3, R4 and R5 are reloaded from the frame, the fourth word is taken as
                // the exit address and R13 rises by 16.
                var tmp_a22a_1 = ctx.R13;
                var newSP_a22a = tmp_a22a_1;
                ctx.R3 = Read32(newSP_a22a);
                ctx.R4 = Read32(newSP_a22a + 4);
                ctx.R5 = Read32(newSP_a22a + 8);
                var tmp_a22c_1 = Read32(newSP_a22a + 12);
                Cycles -= Timing.SequentialSaving(newSP_a22a, 4, false);
                ctx.R13 = tmp_a22a_1 + 0x10;
                Cycles += Timing.JumpCycles(tmp_a22c_1, (tmp_a22c_1 & 1) != 0);
                // A popped address other than the entry return address is dispatched: inside this
                // routine's body it raises an error, and anywhere else it becomes an indirect jump
                // followed by TailJump toward returnTarget.
                if ((tmp_a22c_1 & ~1u) != returnTarget) {
                    // Unsigned range test: (x - 0x0200a202) < 0x2e holds only for 0x0200a202 to
                    // 0x0200a22f because lower addresses wrap to huge values; 0x0200a228 gives
                    // 0x26 and throws, while 0x0200a230 gives 0x2e and does not.
                    if ((tmp_a22c_1 & ~1u) - 0x0200a202u < 0x2eu) {
                        throw Recomp.JumpError(nameof(FUN_0200A200), 0x0200a228u, tmp_a22c_1);
                    }
                    // R14 is read before IndirectJump so that TailJump receives the value it held
                    // at the pop.
                    uint tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_a22c_1);
                    Recomp.TailJump(ctx, tgt, returnTarget);
                }
                // Bit 5 of CPSR is the Thumb state bit. It is replaced with bit 0 of the return
                // address, and every other bit is kept.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((tmp_a22c_1 & 1) << 5), 0xff);
            }
            /// <summary>
            /// Takes R0 as a bit mask and R1, R2 as values to pass on, and calls FUN_02000B64,
            /// FUN_02009974 and FUN_02009AD4 in turn; FUN_02004C7C is called only when the returned
            /// R0 lacks some bit of the mask, and the routine ends by calling FUN_02009C2C.
            /// </summary>
            public static void FUN_0200A230(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200a230u);
                var returnTarget = ctx.R14 & ~1u;
                // Five call sites can be resumed; each label picks up right after its call with
                // the frame already on the stack.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0200a23eu)) {
                        goto fun_0200a23e;
                    }
                    if (Recomp.TakePendingResume(0x0200a242u)) {
                        goto fun_0200a242;
                    }
                    if (Recomp.TakePendingResume(0x0200a246u)) {
                        goto fun_0200a246;
                    }
                    if (Recomp.TakePendingResume(0x0200a250u)) {
                        goto fun_0200a250;
                    }
                    if (Recomp.TakePendingResume(0x0200a25cu)) {
                        goto fun_0200a25c;
                    }
                }
                Cycles += Timing.FetchCycles(0x0200a220u, 7, true);
                Recomp.NoteBlock(ctx, 0x0200a230u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200a230u);
                // Saves R4, R5, R6 and R14; the incoming R0, R1 and R2 are then kept in R5, R4 and
                // R6 so they outlast the three calls that follow.
                var newSP_a230 = ctx.R13 - 0x10;
                Write32(newSP_a230, ctx.R4);
                Write32(newSP_a230 + 4, ctx.R5);
                Write32(newSP_a230 + 8, ctx.R6);
                Write32(newSP_a230 + 12, ctx.R14);
                Cycles -= Timing.SequentialSaving(newSP_a230, 4, true);
                ctx.R13 -= 0x10;
                ctx.R5 = ctx.R0;
                Cycles += Timing.ReadWordCycles(0x0200a260u);
                ctx.R0 = 0x02000bacu;
                ctx.R4 = ctx.R1;
                // Zero-add copy of R2 into R6: N and Z follow R2, C and V are cleared.
                var tmp_a23c_1 = ctx.R2;
                var tmp_a23c_2 = 0u;
                var tmp_a23e_1 = tmp_a23c_1 + tmp_a23c_2;
                ctx.N = (int)tmp_a23e_1 < 0;
                ctx.Z = tmp_a23e_1 == 0;
                ctx.C = tmp_a23e_1 < tmp_a23c_1;
                ctx.V = (int)((tmp_a23c_1 ^ tmp_a23e_1) & (tmp_a23c_2 ^ tmp_a23e_1)) < 0;
                ctx.R6 = tmp_a23e_1;
                // The false argument charges this jump as a non-Thumb target, unlike the true used
                // for the other callees here.
                Cycles += Timing.JumpCycles(0x02000b64u, false);
                ctx.R14 = 0x0200a23fu;
                Recomp.PushActiveCall(0x0200a23eu);
                FUN_02000B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a23eu)) {
                    return;
                }
            // FUN_02009974 is called with no registers set up, so it receives R0 to R3 exactly as
            // FUN_02000B64 left them.
            fun_0200a23e:
                Cycles += Timing.FetchCycles(0x0200a220u, 1, true) + Timing.FetchCycles(0x0200a240u, 1, true);
                Cycles += Timing.JumpCycles(0x02009974u, true);
                ctx.R14 = 0x0200a243u;
                Recomp.PushActiveCall(0x0200a242u);
                FUN_02009974(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a242u)) {
                    return;
                }
            // Likewise FUN_02009AD4 receives the registers FUN_02009974 returned.
            fun_0200a242:
                Cycles += Timing.FetchCycles(0x0200a240u, 2, true);
                Cycles += Timing.JumpCycles(0x02009ad4u, true);
                ctx.R14 = 0x0200a247u;
                Recomp.PushActiveCall(0x0200a246u);
                FUN_02009AD4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a246u)) {
                    return;
                }
            fun_0200a246:
                Cycles += Timing.FetchCycles(0x0200a240u, 3, true);
                // R5 - (R0 & R5) is zero only when every mask bit is set in the returned R0; mask
                // 6 with R0 = 7 gives 6 - 6 = 0 and skips the call, R0 = 4 gives 6 - 4 = 2 and
                // calls FUN_02004C7C, and a mask of 0 always skips.
                ctx.R0 = ctx.R0 & ctx.R5;
                var tmp_a24a_1 = ctx.R5;
                var tmp_a24a_2 = ctx.R0;
                var tmp_a24c_1 = tmp_a24a_1 - tmp_a24a_2;
                ctx.N = (int)tmp_a24c_1 < 0;
                ctx.Z = tmp_a24c_1 == 0;
                // C is always true here, since R0 & R5 can never exceed R5 unsigned.
                ctx.C = tmp_a24a_1 >= tmp_a24a_2;
                ctx.V = (int)((tmp_a24a_1 ^ tmp_a24a_2) & (tmp_a24a_1 ^ tmp_a24c_1)) < 0;
                // Only the taken path is charged jump cycles to 0x0200a250; the fall-through path
                // is charged fetches plus the call.
                if (ctx.Z) {
                    Cycles += Timing.JumpCycles(0x0200a250u, true);
                } else {
                    Cycles += Timing.FetchCycles(0x0200a240u, 2, true);
                    Cycles += Timing.JumpCycles(0x02004c7c, true);
                    ctx.R14 = 0x0200a251u;
                    Recomp.PushActiveCall(0x0200a250u);
                    FUN_02004C7C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a250u)) {
                        return;
                    }
                }
            // Final call gets R0 = 0x02115da0 and R1 = 1, with R2 and R3 taking the incoming R1
            // and R2 back from R4 and R6; the copy into R3 sets N and Z and clears C and V.
            fun_0200a250:
                Cycles += Timing.FetchCycles(0x0200a240u, 6, true);
                Cycles += Timing.ReadWordCycles(0x0200a264u);
                ctx.R0 = 0x02115da0u;
                ctx.R1 = 1u;
                ctx.R2 = ctx.R4;
                var tmp_a254_1 = ctx.R6;
                var tmp_a254_2 = 0u;
                var tmp_a256_1 = tmp_a254_1 + tmp_a254_2;
                ctx.N = (int)tmp_a256_1 < 0;
                ctx.Z = tmp_a256_1 == 0;
                ctx.C = tmp_a256_1 < tmp_a254_1;
                ctx.V = (int)((tmp_a254_1 ^ tmp_a256_1) & (tmp_a254_2 ^ tmp_a256_1)) < 0;
                ctx.R3 = tmp_a256_1;
                Cycles += Timing.JumpCycles(0x02009c2c, true);
                ctx.R14 = 0x0200a25du;
                Recomp.PushActiveCall(0x0200a25cu);
                FUN_02009C2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a25cu)) {
                    return;
                }
            fun_0200a25c:
                Cycles += 1 + Timing.FetchCycles(0x0200a240u, 1, true);
                var tmp_a25c_1 = ctx.R13;
                var newSP_a25c = tmp_a25c_1;
                ctx.R4 = Read32(newSP_a25c);
                ctx.R5 = Read32(newSP_a25c + 4);
                ctx.R6 = Read32(newSP_a25c + 8);
                var tmp_a25e_1 = Read32(newSP_a25c + 12);
                Cycles -= Timing.SequentialSaving(newSP_a25c, 4, false);
                ctx.R13 = tmp_a25c_1 + 0x10;
                Cycles += Timing.JumpCycles(tmp_a25e_1, (tmp_a25e_1 & 1) != 0);
                // A popped 0x0200a250 jumps back into the final call block instead of failing the
                // range test below, which covers 0x0200a232 to 0x0200a267.
                if ((tmp_a25e_1 & ~1u) != returnTarget) {
                    if ((tmp_a25e_1 & ~1u) == 0x0200a250u) {
                        goto fun_0200a250;
                    }
                    if ((tmp_a25e_1 & ~1u) - 0x0200a232u < 0x36u) {
                        throw Recomp.JumpError(nameof(FUN_0200A230), 0x0200a25cu, tmp_a25e_1);
                    }
                    uint tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_a25e_1);
                    Recomp.TailJump(ctx, tgt, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((tmp_a25e_1 & 1) << 5), 0xff);
            }
            /// <summary>
            /// Takes four register arguments and five words the caller left on its stack, calls
            /// FUN_0200A230 with a mask of 2 or 1, copies the arguments into two fixed memory
            /// areas, then calls FUN_02009BA0 with R0 = 0x02009e3d and R1 = the second stack word.
            /// </summary>
            public static void FUN_0200A268(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200a268u);
                var returnTarget = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0200a27au)) {
                        goto fun_0200a27a;
                    }
                    if (Recomp.TakePendingResume(0x0200a27cu)) {
                        goto fun_0200a27c;
                    }
                    if (Recomp.TakePendingResume(0x0200a284u)) {
                        goto fun_0200a284;
                    }
                    if (Recomp.TakePendingResume(0x0200a2a2u)) {
                        goto fun_0200a2a2;
                    }
                }
                Cycles += Timing.FetchCycles(0x0200a260u, 7, true);
                Recomp.NoteBlock(ctx, 0x0200a268u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200a268u);
                // After this 16-byte push, R13 + 16 is the caller's R13, so the loads at R13 + 16
                // to R13 + 32 read the first to fifth words the caller left there.
                var newSP_a268 = ctx.R13 - 0x10;
                Write32(newSP_a268, ctx.R4);
                Write32(newSP_a268 + 4, ctx.R5);
                Write32(newSP_a268 + 8, ctx.R6);
                Write32(newSP_a268 + 12, ctx.R14);
                Cycles -= Timing.SequentialSaving(newSP_a268, 4, true);
                ctx.R13 -= 0x10;
                ctx.R5 = ctx.R0;
                // The fifth stack word chooses the mask: a nonzero word branches to 0x0200a27a and
                // sets R0 = 2, while zero sets R0 = 1 and jumps past that store to 0x0200a27c.
                ctx.R0 = Loads.Word(ctx.R13 + 32);
                ctx.R4 = ctx.R1;
                ctx.R6 = ctx.R2;
                var tmp_a278_1 = ctx.R0;
                ctx.Z = tmp_a278_1 == 0u;
                if (!ctx.Z) {
                    Cycles += Timing.JumpCycles(0x0200a27au, true);
                } else {
                    Cycles += Timing.FetchCycles(0x0200a260u, 2, true);
                    ctx.R0 = 1u;
                    Cycles += Timing.JumpCycles(0x0200a27cu, true);
                    {
                        goto fun_0200a27c;
                    }
                }
            fun_0200a27a:
                Cycles += Timing.FetchCycles(0x0200a260u, 1, true);
                ctx.R0 = 2u;
            // FUN_0200A230 is called with R0 = mask, R1 = incoming R3 through a flag-setting copy,
            // and R2 = the first stack word.
            fun_0200a27c:
                Cycles += Timing.FetchCycles(0x0200a260u, 2, true) + Timing.FetchCycles(0x0200a280u, 2, true);
                ctx.R2 = Loads.Word(ctx.R13 + 16);
                var tmp_a282_1 = ctx.R3;
                var tmp_a282_2 = 0u;
                var tmp_a284_1 = tmp_a282_1 + tmp_a282_2;
                ctx.N = (int)tmp_a284_1 < 0;
                ctx.Z = tmp_a284_1 == 0;
                ctx.C = tmp_a284_1 < tmp_a282_1;
                ctx.V = (int)((tmp_a282_1 ^ tmp_a284_1) & (tmp_a282_2 ^ tmp_a284_1)) < 0;
                ctx.R1 = tmp_a284_1;
                Cycles += Timing.JumpCycles(0x0200a230u, true);
                ctx.R14 = 0x0200a285u;
                Recomp.PushActiveCall(0x0200a284u);
                FUN_0200A230(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a284u)) {
                    return;
                }
            // Stores the incoming R0 at 0x02116220 + 124; at 0x021162a0 it stores the incoming R1
            // at offset 0, the incoming R2 at 4, and the third, fourth and fifth stack words at
            // 16, 20 and 24, reusing R1 as scratch.
            fun_0200a284:
                Cycles += Timing.FetchCycles(0x0200a280u, 14, true) + Timing.FetchCycles(0x0200a2a0u, 1, true);
                Cycles += Timing.ReadWordCycles(0x0200a2a4u);
                ctx.R0 = 0x02116220u;
                ctx.R1 = Loads.Word(ctx.R13 + 24);
                Write32(ctx.R0 + 124, ctx.R5);
                Cycles += Timing.ReadWordCycles(0x0200a2a8u);
                ctx.R0 = 0x021162a0u;
                Write32(ctx.R0, ctx.R4);
                Write32(ctx.R0 + 4, ctx.R6);
                Write32(ctx.R0 + 16, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                Write32(ctx.R0 + 20, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 32);
                Write32(ctx.R0 + 24, ctx.R1);
                Cycles += Timing.ReadWordCycles(0x0200a2acu);
                ctx.R0 = 0x02009e3du;
                ctx.R1 = Loads.Word(ctx.R13 + 20);
                Cycles += Timing.JumpCycles(0x02009ba0u, true);
                ctx.R14 = 0x0200a2a3u;
                Recomp.PushActiveCall(0x0200a2a2u);
                FUN_02009BA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a2a2u)) {
                    return;
                }
            // Epilogue reloads R4 to R6, takes the saved R14 as the exit and rises R13 by 16, so
            // the stack words read above stay untouched.
            fun_0200a2a2:
                Cycles += 1 + Timing.FetchCycles(0x0200a2a0u, 1, true);
                var tmp_a2a4_1 = ctx.R13;
                var newSP_a2a4 = tmp_a2a4_1;
                ctx.R4 = Read32(newSP_a2a4);
                ctx.R5 = Read32(newSP_a2a4 + 4);
                ctx.R6 = Read32(newSP_a2a4 + 8);
                var tmp_a2a6_1 = Read32(newSP_a2a4 + 12);
                Cycles -= Timing.SequentialSaving(newSP_a2a4, 4, false);
                ctx.R13 = tmp_a2a4_1 + 0x10;
                Cycles += Timing.JumpCycles(tmp_a2a6_1, (tmp_a2a6_1 & 1) != 0);
                // Popped addresses 0x0200a27a and 0x0200a27c re-enter the matching blocks; any
                // other address from 0x0200a26a to 0x0200a2af throws.
                if ((tmp_a2a6_1 & ~1u) != returnTarget) {
                    switch (tmp_a2a6_1 & ~1u) {
                        case 0x0200a27au:
                            goto fun_0200a27a;
                        case 0x0200a27cu:
                            goto fun_0200a27c;
                    }
                    if ((tmp_a2a6_1 & ~1u) - 0x0200a26au < 0x46u) {
                        throw Recomp.JumpError(nameof(FUN_0200A268), 0x0200a2a2u, tmp_a2a6_1);
                    }
                    uint tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_a2a6_1);
                    Recomp.TailJump(ctx, tgt, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((tmp_a2a6_1 & 1) << 5), 0xff);
            }
            /// <summary>
            /// Keeps R0 in R4, calls FUN_02004C7C only when R0 is zero, then calls FUN_0200A230
            /// with all-zero arguments, FUN_02009F94 with the kept R0, and FUN_02009BA0 with R0 =
            /// 0x0200a201 (FUN_0200A200's entry with bit 0 set) and R1 = 0.
            /// </summary>
            public static void FUN_0200A2B0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200a2b0u);
                var returnTarget = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0200a2bau)) {
                        goto fun_0200a2ba;
                    }
                    if (Recomp.TakePendingResume(0x0200a2c4u)) {
                        goto fun_0200a2c4;
                    }
                    if (Recomp.TakePendingResume(0x0200a2cau)) {
                        goto fun_0200a2ca;
                    }
                    if (Recomp.TakePendingResume(0x0200a2d2u)) {
                        goto fun_0200a2d2;
                    }
                }
                Cycles += Timing.FetchCycles(0x0200a2a0u, 3, true);
                Recomp.NoteBlock(ctx, 0x0200a2b0u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200a2b0u);
                // Saves only R4 and R14 in an 8-byte frame, so the epilogue pops two words and
                // adds 8 to R13.
                var newSP_a2b0 = ctx.R13 - 8;
                Write32(newSP_a2b0, ctx.R4);
                Write32(newSP_a2b0 + 4, ctx.R14);
                Cycles -= Timing.SequentialSaving(newSP_a2b0, 2, true);
                ctx.R13 -= 8;
                // The zero-add copy into R4 sets Z when R0 is 0; that case calls FUN_02004C7C with
                // R0 still 0, and a nonzero R0 skips the call.
                var tmp_a2b2_1 = ctx.R0;
                var tmp_a2b2_2 = 0u;
                var tmp_a2b4_1 = tmp_a2b2_1 + tmp_a2b2_2;
                ctx.N = (int)tmp_a2b4_1 < 0;
                ctx.Z = tmp_a2b4_1 == 0;
                ctx.C = tmp_a2b4_1 < tmp_a2b2_1;
                ctx.V = (int)((tmp_a2b2_1 ^ tmp_a2b4_1) & (tmp_a2b2_2 ^ tmp_a2b4_1)) < 0;
                ctx.R4 = tmp_a2b4_1;
                if (!ctx.Z) {
                    Cycles += Timing.JumpCycles(0x0200a2bau, true);
                } else {
                    Cycles += Timing.FetchCycles(0x0200a2a0u, 2, true);
                    Cycles += Timing.JumpCycles(0x02004c7c, true);
                    ctx.R14 = 0x0200a2bbu;
                    Recomp.PushActiveCall(0x0200a2bau);
                    FUN_02004C7C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a2bau)) {
                        return;
                    }
                }
            // With R0 = 0 the mask inside FUN_0200A230 is zero, so its bit test always passes and
            // FUN_02004C7C is not called from there; the flag-setting move into R2 makes Z true
            // and N false and leaves C and V as they were.
            fun_0200a2ba:
                Cycles += Timing.FetchCycles(0x0200a2a0u, 3, true) + Timing.FetchCycles(0x0200a2c0u, 2, true);
                ctx.R0 = 0u;
                ctx.R1 = 0u;
                var tmp_a2c6_1 = 0u;
                ctx.N = (int)tmp_a2c6_1 < 0;
                ctx.Z = tmp_a2c6_1 == 0;
                ctx.R2 = tmp_a2c6_1;
                Cycles += Timing.JumpCycles(0x0200a230u, true);
                ctx.R14 = 0x0200a2c5u;
                Recomp.PushActiveCall(0x0200a2c4u);
                FUN_0200A230(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a2c4u)) {
                    return;
                }
            // R4 still holds the incoming R0 here, since FUN_0200A230 reloads R4 from its own
            // frame before returning.
            fun_0200a2c4:
                Cycles += Timing.FetchCycles(0x0200a2c0u, 3, true);
                var tmp_a2c6_2 = ctx.R4;
                var tmp_a2c6_3 = 0u;
                var tmp_a2c8_1 = tmp_a2c6_2 + tmp_a2c6_3;
                ctx.N = (int)tmp_a2c8_1 < 0;
                ctx.Z = tmp_a2c8_1 == 0;
                ctx.C = tmp_a2c8_1 < tmp_a2c6_2;
                ctx.V = (int)((tmp_a2c6_2 ^ tmp_a2c8_1) & (tmp_a2c6_3 ^ tmp_a2c8_1)) < 0;
                ctx.R0 = tmp_a2c8_1;
                Cycles += Timing.JumpCycles(0x02009f94, true);
                ctx.R14 = 0x0200a2cbu;
                Recomp.PushActiveCall(0x0200a2cau);
                FUN_02009F94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a2cau)) {
                    return;
                }
            fun_0200a2ca:
                Cycles += Timing.FetchCycles(0x0200a2c0u, 4, true);
                Cycles += Timing.ReadWordCycles(0x0200a2d4u);
                ctx.R0 = 0x0200a201u;
                // R1 = 0 through a flag-setting move: Z true, N false, C and V unchanged.
                var tmp_a2cc_1 = 0u;
                ctx.N = (int)tmp_a2cc_1 < 0;
                ctx.Z = tmp_a2cc_1 == 0;
                ctx.R1 = tmp_a2cc_1;
                Cycles += Timing.JumpCycles(0x02009ba0u, true);
                ctx.R14 = 0x0200a2d3u;
                Recomp.PushActiveCall(0x0200a2d2u);
                FUN_02009BA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a2d2u)) {
                    return;
                }
            fun_0200a2d2:
                Cycles += 1 + Timing.FetchCycles(0x0200a2c0u, 1, true);
                var tmp_a2d0_1 = ctx.R13;
                var newSP_a2d0 = tmp_a2d0_1;
                ctx.R4 = Read32(newSP_a2d0);
                var tmp_a2d2_1 = Read32(newSP_a2d0 + 4);
                Cycles -= Timing.SequentialSaving(newSP_a2d0, 2, false);
                ctx.R13 = tmp_a2d0_1 + 8;
                Cycles += Timing.JumpCycles(tmp_a2d2_1, (tmp_a2d2_1 & 1) != 0);
                // A popped 0x0200a2ba re-enters after the first call; other addresses from
                // 0x0200a2b2 to 0x0200a2d7 throw.
                if ((tmp_a2d2_1 & ~1u) != returnTarget) {
                    if ((tmp_a2d2_1 & ~1u) == 0x0200a2bau) {
                        goto fun_0200a2ba;
                    }
                    if ((tmp_a2d2_1 & ~1u) - 0x0200a2b2u < 0x26u) {
                        throw Recomp.JumpError(nameof(FUN_0200A2B0), 0x0200a2d2u, tmp_a2d2_1);
                    }
                    uint tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_a2d2_1);
                    Recomp.TailJump(ctx, tgt, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((tmp_a2d2_1 & 1) << 5), 0xff);
            }
            /// <summary>
            /// Builds no frame and makes no calls: it loads the pointer stored at 0x02115da0,
            /// returns in R0 the word 4 bytes past it, and exits through R14 directly.
            /// </summary>
            public static void FUN_0200A2D8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200a2d8u);
                var returnTarget = ctx.R14 & ~1u;
                Cycles += Timing.FetchCycles(0x0200a2c0u, 4, true);
                Recomp.NoteBlock(ctx, 0x0200a2d8u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200a2d8u);
                Cycles += Timing.ReadWordCycles(0x0200a2e0u);
                ctx.R0 = 0x02115da0u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                // The exit address is R14 itself, so the Thumb bit written to CPSR comes from R14
                // bit 0.
                var tmp_a2de_1 = ctx.R14;
                Cycles += Timing.JumpCycles(tmp_a2de_1, (tmp_a2de_1 & 1) != 0);
                if ((tmp_a2de_1 & ~1u) != returnTarget) {
                    // The range check spans 0x0200a2da to 0x0200a2e3, since 0x0200a2da + 0xa =
                    // 0x0200a2e4.
                    if ((tmp_a2de_1 & ~1u) - 0x0200a2dau < 0xau) {
                        throw Recomp.JumpError(nameof(FUN_0200A2D8), 0x0200a2deu, tmp_a2de_1);
                    }
                    uint tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_a2de_1);
                    Recomp.TailJump(ctx, tgt, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5), 0xff);
            }
        }
    }
}
