/*
 * Runs a Thumb routine against the ARM9 context. It saves R1–R7 and LR on the guest stack and
 * keeps the incoming R1, R2 and R3 in R5, R4 and R6. It then dispatches on the word at [R1] by
 * comparing it with three literal values. Each matching case calls FUN_020AC2EC, FUN_020189D8,
 * FUN_020A4350 or FUN_020A4174 and returns 0 or 1, or falls through to a shared path. That path
 * calls FUN_020AF3BC and may finish with another FUN_020AC2EC call. Apart from early returns while
 * unwinding, each exit pops the saved registers and returns through the popped LR.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            // 0x020AF290 - 0x020AF3BC
            public static void FUN_020AF290(RecompContext ctx) { unchecked {
                // Entry is recorded at the routine's start address before any resume dispatch
                // happens.
                Recomp.NoteEntry(0x020af290);
                // Holds LR with its Thumb bit cleared. Each exit compares the popped return
                // address with this value to choose between a plain return and a jump.
                uint R14Base = ctx.R14 & ~1u;
                // On re-entry after an unwound call, the first TakePendingResume that matches
                // jumps straight to its label. That skips the register push and the dispatch
                // below. Most listed addresses sit just past a call; the rest are branch targets
                // inside the routine.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020af2b0))
                        goto L_020AF2B0;
                    if (Recomp.TakePendingResume(0x020af2ba))
                        goto L_020AF2BA;
                    if (Recomp.TakePendingResume(0x020af2c2))
                        goto L_020AF2C2;
                    if (Recomp.TakePendingResume(0x020af2d6))
                        goto L_020AF2D6;
                    if (Recomp.TakePendingResume(0x020af2d8))
                        goto L_020AF2D8;
                    if (Recomp.TakePendingResume(0x020af2f6))
                        goto L_020AF2F6;
                    if (Recomp.TakePendingResume(0x020af2fc))
                        goto L_020AF2FC;
                    if (Recomp.TakePendingResume(0x020af300))
                        goto L_020AF300;
                    if (Recomp.TakePendingResume(0x020af304))
                        goto L_020AF304;
                    if (Recomp.TakePendingResume(0x020af312))
                        goto L_020AF312;
                    if (Recomp.TakePendingResume(0x020af334))
                        goto L_020AF334;
                    if (Recomp.TakePendingResume(0x020af33a))
                        goto L_020AF33A;
                    if (Recomp.TakePendingResume(0x020af33c))
                        goto L_020AF33C;
                    if (Recomp.TakePendingResume(0x020af34c))
                        goto L_020AF34C;
                    if (Recomp.TakePendingResume(0x020af350))
                        goto L_020AF350;
                    if (Recomp.TakePendingResume(0x020af352))
                        goto L_020AF352;
                    if (Recomp.TakePendingResume(0x020af35a))
                        goto L_020AF35A;
                    if (Recomp.TakePendingResume(0x020af36c))
                        goto L_020AF36C;
                    if (Recomp.TakePendingResume(0x020af374))
                        goto L_020AF374;
                    if (Recomp.TakePendingResume(0x020af3a2))
                        goto L_020AF3A2;
                    if (Recomp.TakePendingResume(0x020af3a4))
                        goto L_020AF3A4;
                }
                // Cycles for the entry block are added first, so the NextEvent check below already
                // counts them.
                Scheduler.Cycles +=
                    CPUTiming.FetchCycles(0x020af280, 8, true) +
                    CPUTiming.FetchCycles(0x020af2a0, 1, true);

                Recomp.NoteBlock(ctx, 0x020af290);
                // Due scheduler events run before the block does any work, once the cycle count
                // has reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020af290);

                // Pushes R1–R7 and LR as eight words below R13, with the lowest register at the
                // lowest address. With R13 = 0x1000, the block spans 0xFE0–0xFFF and LR lands at
                // 0xFFC.
                uint t20af290 = ctx.R13;
                uint t20af290_ = t20af290 - 8 * 4;
                Memory.Write32(t20af290_, ctx.R1);
                Memory.Write32(t20af290_ + 4, ctx.R2);
                Memory.Write32(t20af290_ + 8, ctx.R3);
                Memory.Write32(t20af290_ + 12, ctx.R4);
                Memory.Write32(t20af290_ + 16, ctx.R5);
                Memory.Write32(t20af290_ + 20, ctx.R6);
                Memory.Write32(t20af290_ + 24, ctx.R7);
                Memory.Write32(t20af290_ + 28, ctx.R14);
                // The eight stores are sequential accesses, so the sequential saving is subtracted
                // here. Each pop below subtracts the same for its reads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t20af290_, 8, true);
                // R13 drops by the full 32 bytes only after all stores are done. Every pop below
                // adds the same 32 back.
                ctx.R13 = t20af290 - 8 * 4;

                // The incoming R1, R2 and R3 are kept in R5, R4 and R6 for the rest of the
                // routine, because R0–R3 are reloaded as arguments for each call below.
                ctx.R5 = ctx.R1;
                ctx.R4 = ctx.R2;
                // The dispatch key is the word at [R1]. It is compared with three literal values
                // in turn, each loaded from a literal word.
                ctx.R2 = Loads.Word(ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020af3a8);
                ctx.R1 = 0x08000040;
                ctx.R6 = ctx.R3;
                // Keeps the incoming R0 in the stack slot that held the saved R2. Later code
                // reloads it from [SP+4], and each pop reads this slot back into R2.
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                {
                    // Only Z is updated, because only equality is tested here. N, C and V keep
                    // their earlier values.
                    uint Result = ctx.R2 - ctx.R1;
                    ctx.Z = Result == 0;
                }
                // A key equal to 0x08000040 goes to the bit test at L_020AF2C2, with R1 still
                // holding that constant.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af2c2, true);
                    goto L_020AF2C2;
                }

                // Each block charges fetch cycles for the instructions it runs, a word read for
                // each literal it loads, and a jump cost for each taken branch.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2a0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020af3ac);
                ctx.R0 = 0x0A000020;
                {
                    uint Result = ctx.R2 - ctx.R0;
                    ctx.Z = Result == 0;
                }
                if (ctx.Z)
                {
                    // A key equal to 0x0A000020 falls straight into L_020AF2B0. The jump cost is
                    // still charged although no goto is needed.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af2b0, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2a0, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020af3b0);
                    ctx.R0 = 0x0A008000;
                    {
                        uint Result = ctx.R2 - ctx.R0;
                        ctx.Z = Result == 0;
                    }
                    // A key of 0x0A008000 goes to L_020AF304. Any other key goes to the shared
                    // path at L_020AF35A.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020af304, true);
                        goto L_020AF304;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2a0, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af35a, true);
                    goto L_020AF35A;
                }
L_020AF2B0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2a0, 5, true);
                // FUN_020AC2EC gets R0 = [R1+4] from the incoming structure, R1 = the incoming R2
                // and R2 = the incoming R3.
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                ctx.R1 = ctx.R4;
                {
                    // Adding zero copies R6 into R2 while setting flags. With a zero operand, C
                    // and V always come out false, and N and Z follow R6.
                    uint Op1 = ctx.R6, Op2 = 0, Result = Op1 + Op2;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0;
                    ctx.C = Result < Op1;
                    ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                    ctx.R2 = Result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac2ec, true);
                // The return address is the resume label plus one, so its bit 0 marks a Thumb
                // return.
                ctx.R14 = 0x020af2bb;
                // PushActiveCall records this call site. If the callee is unwinding, the routine
                // returns unless TryResumeAt accepts this site. A later entry then resumes at
                // L_020AF2BA through the pending-resume checks at the top.
                Recomp.PushActiveCall(0x020af2ba);
                Funcs.FUN_020AC2EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af2ba)) return;
L_020AF2BA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2a0, 2, true);
                {
                    // Subtracting zero leaves C true and V false, so only Z matters here. A zero
                    // result from FUN_020AC2EC sends control to the shared path, and any non-zero
                    // result returns 1.
                    uint Op1 = ctx.R0, Op2 = 0, Result = Op1 - Op2;
                    ctx.Z = Result == 0;
                    ctx.C = Op1 >= Op2;
                    ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af35a, true);
                    goto L_020AF35A;
                }

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020af2a0, 1, true) +
                    CPUTiming.FetchCycles(0x020af2c0, 1, true);
                {
                    // The return value is 1, with N and Z set as a flag-setting move would set
                    // them.
                    uint Result = 1;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0;
                    ctx.R0 = Result;
                }
                {
                    // Restores R1–R7 from the words pushed on entry; R2 comes from the slot that
                    // was overwritten with the incoming R0. The eighth word is read as the return
                    // address, then the 32 bytes are released.
                    uint popBase = ctx.R13;
                    ctx.R1 = Memory.Read32(popBase);
                    ctx.R2 = Memory.Read32(popBase + 4);
                    ctx.R3 = Memory.Read32(popBase + 8);
                    ctx.R4 = Memory.Read32(popBase + 12);
                    ctx.R5 = Memory.Read32(popBase + 16);
                    ctx.R6 = Memory.Read32(popBase + 20);
                    ctx.R7 = Memory.Read32(popBase + 24);
                    uint popTarget = Memory.Read32(popBase + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 8, false);
                    ctx.R13 = popBase + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                    // A popped return address other than the entry LR is treated as a jump. If it
                    // is one of this routine's labels, control goes there. If it lands elsewhere
                    // inside the routine, an error is thrown. Otherwise IndirectJump runs,
                    // followed by TailJump.
                    if ((popTarget & ~1u) != R14Base)
                    {
                        switch (popTarget & ~1u)
                        {
                            case 0x020af2b0: goto L_020AF2B0;
                            case 0x020af2c2: goto L_020AF2C2;
                            case 0x020af2d8: goto L_020AF2D8;
                            case 0x020af2f6: goto L_020AF2F6;
                            case 0x020af300: goto L_020AF300;
                            case 0x020af304: goto L_020AF304;
                            case 0x020af334: goto L_020AF334;
                            case 0x020af33c: goto L_020AF33C;
                            case 0x020af34c: goto L_020AF34C;
                            case 0x020af350: goto L_020AF350;
                            case 0x020af352: goto L_020AF352;
                            case 0x020af35a: goto L_020AF35A;
                            case 0x020af374: goto L_020AF374;
                            case 0x020af3a4: goto L_020AF3A4;
                        }
                        // One unsigned comparison tests 0x020af292 ≤ target < 0x020af3bc. A target
                        // below the start wraps around: 0x020af290 − 0x020af292 = 0xFFFFFFFE,
                        // which fails the test.
                        if ((popTarget & ~1u) - 0x020af292 < (0x020af3bc - 0x020af292))
                            throw Recomp.JumpError("FUN_020AF290", 0x020af2c0, popTarget);
                        // R14 is captured before IndirectJump, so TailJump receives the value from
                        // before the jump together with R14Base.
                        uint currentReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget);
                        Recomp.TailJump(ctx, currentReturn, R14Base);
                    }
                    // CPSR bit 5 is the Thumb state bit; it is taken from bit 0 of the return
                    // address.
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((popTarget & 1u) << 5), 255);
                    return;
                }
L_020AF2C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2c0, 4, true);
                // R0 is the first word of the structure passed in R2.
                ctx.R0 = Loads.Word(ctx.R4);
                // The shift turns R1 into a mask. On the direct path R1 still holds 0x08000040, so
                // 0x08000040 << 20 wraps to 0x04000000, which is bit 26 alone.
                ctx.R1 = ctx.R1 << 20;
                {
                    uint Result = ctx.R1 & ctx.R0;
                    ctx.Z = Result == 0;
                }
                // If that bit is clear in [R4], the shared path at L_020AF35A takes over.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af35a, true);
                    goto L_020AF35A;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2c0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020af3b4);
                ctx.R1 = 0x05000004;
                {
                    uint Op1 = ctx.R0, Op2 = ctx.R1, Result = Op1 - Op2;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0;
                    ctx.C = Op1 >= Op2;
                    ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                }
                // This load comes after the comparison with 0x05000004 and leaves the flags
                // untouched, so the branch below still tests [R4] against that constant.
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                // If the words differ, the call is skipped and [R4+4] itself becomes the index. If
                // they are equal, [R4+4] is passed to FUN_020189D8, and whatever that call leaves
                // in R0 becomes the index.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af2d8, true);
                    goto L_020AF2D8;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2c0, 2, true);
                // This call passes false as the target's Thumb flag, unlike the other calls in
                // this routine.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020189d8, false);
                ctx.R14 = 0x020af2d7;
                Recomp.PushActiveCall(0x020af2d6);
                Funcs.FUN_020189D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af2d6)) return;
// After FUN_020189D8 returns, control runs on into L_020AF2D8 with its result in R0.
L_020AF2D6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2c0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af2d8, true);
L_020AF2D8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2c0, 3, true);
                // R2 = [R5+4] is the structure whose word at +28 bounds the index and whose word
                // at +24 locates the table.
                ctx.R2 = Loads.Word(ctx.R5 + 4);
                {
                    uint Op1 = ctx.R0, Op2 = 0, Result = Op1 - Op2;
                    ctx.N = (int)Result < 0;
                    ctx.C = Op1 >= Op2;
                    ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                }
                // Subtracting zero leaves V false, so N != V just means R0 is negative as a signed
                // value. A negative index returns 0.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af300, true);
                    goto L_020AF300;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2c0, 1, true) +
                    CPUTiming.FetchCycles(0x020af2e0, 2, true);
                ctx.R1 = Loads.Word(ctx.R2 + 28);
                {
                    uint Op1 = ctx.R0, Op2 = ctx.R1, Result = Op1 - Op2;
                    ctx.N = (int)Result < 0;
                    ctx.C = Op1 >= Op2;
                    ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                }
                // After R0 − [R2+28], N == V means R0 ≥ [R2+28] as signed values, and such an
                // index also returns 0. Accepted indices therefore run from 0 to [R2+28] − 1.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af300, true);
                    goto L_020AF300;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2e0, 7, true);
                // Entries are 8 bytes apart. Index 3 gives offset 24, so R1 = [R2+24] + 24 is the
                // entry address and R2 becomes its first word.
                ctx.R2 = Loads.Word(ctx.R2 + 24);
                ctx.R0 = ctx.R0 << 3;
                ctx.R1 = ctx.R2 + ctx.R0;
                ctx.R2 = Loads.Word(ctx.R2 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020af3b8);
                ctx.R0 = 0x08010000;
                {
                    uint Result = ctx.R2 - ctx.R0;
                    ctx.Z = Result == 0;
                }
                // An entry whose first word is 0x08010000 is replaced by the address [entry+4] +
                // 12. Any other entry is passed by its own address in R1.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af2f6, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2e0, 2, true);
                    ctx.R1 = Loads.Word(ctx.R1 + 4);
                    ctx.R1 = ctx.R1 + 12;
                }
L_020AF2F6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af2e0, 3, true);
                {
                    // FUN_020A4350 gets R0 = the incoming R3 and R1 = the address chosen above,
                    // while R2 still holds the entry's first word.
                    uint Op1 = ctx.R6, Op2 = 0, Result = Op1 + Op2;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0;
                    ctx.C = Result < Op1;
                    ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                    ctx.R0 = Result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4350, true);
                ctx.R14 = 0x020af2fd;
                Recomp.PushActiveCall(0x020af2fc);
                Funcs.FUN_020A4350(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af2fc)) return;
L_020AF2FC:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020af2e0, 2, true);
                {
                    // The routine returns 1 whatever FUN_020A4350 left in R0.
                    uint Result = 1;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0;
                    ctx.R0 = Result;
                }
                {
                    // This is the same pop-and-return sequence as after FUN_020AC2EC; only the
                    // site address given to JumpError differs.
                    uint popBase = ctx.R13;
                    ctx.R1 = Memory.Read32(popBase);
                    ctx.R2 = Memory.Read32(popBase + 4);
                    ctx.R3 = Memory.Read32(popBase + 8);
                    ctx.R4 = Memory.Read32(popBase + 12);
                    ctx.R5 = Memory.Read32(popBase + 16);
                    ctx.R6 = Memory.Read32(popBase + 20);
                    ctx.R7 = Memory.Read32(popBase + 24);
                    uint popTarget = Memory.Read32(popBase + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 8, false);
                    ctx.R13 = popBase + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                    if ((popTarget & ~1u) != R14Base)
                    {
                        switch (popTarget & ~1u)
                        {
                            case 0x020af2b0: goto L_020AF2B0;
                            case 0x020af2c2: goto L_020AF2C2;
                            case 0x020af2d8: goto L_020AF2D8;
                            case 0x020af2f6: goto L_020AF2F6;
                            case 0x020af300: goto L_020AF300;
                            case 0x020af304: goto L_020AF304;
                            case 0x020af334: goto L_020AF334;
                            case 0x020af33c: goto L_020AF33C;
                            case 0x020af34c: goto L_020AF34C;
                            case 0x020af350: goto L_020AF350;
                            case 0x020af352: goto L_020AF352;
                            case 0x020af35a: goto L_020AF35A;
                            case 0x020af374: goto L_020AF374;
                            case 0x020af3a4: goto L_020AF3A4;
                        }
                        if ((popTarget & ~1u) - 0x020af292 < (0x020af3bc - 0x020af292))
                            throw Recomp.JumpError("FUN_020AF290", 0x020af2fe, popTarget);
                        uint currentReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget);
                        Recomp.TailJump(ctx, currentReturn, R14Base);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((popTarget & 1u) << 5), 255);
                    return;
                }
L_020AF300:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020af300, 2, true);
                {
                    // The signed index checks above land here to return 0.
                    uint Result = 0;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0;
                    ctx.R0 = Result;
                }
                {
                    // Pops the registers and returns as in the other exits, with R0 = 0.
                    uint popBase = ctx.R13;
                    ctx.R1 = Memory.Read32(popBase);
                    ctx.R2 = Memory.Read32(popBase + 4);
                    ctx.R3 = Memory.Read32(popBase + 8);
                    ctx.R4 = Memory.Read32(popBase + 12);
                    ctx.R5 = Memory.Read32(popBase + 16);
                    ctx.R6 = Memory.Read32(popBase + 20);
                    ctx.R7 = Memory.Read32(popBase + 24);
                    uint popTarget = Memory.Read32(popBase + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 8, false);
                    ctx.R13 = popBase + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                    if ((popTarget & ~1u) != R14Base)
                    {
                        switch (popTarget & ~1u)
                        {
                            case 0x020af2b0: goto L_020AF2B0;
                            case 0x020af2c2: goto L_020AF2C2;
                            case 0x020af2d8: goto L_020AF2D8;
                            case 0x020af2f6: goto L_020AF2F6;
                            case 0x020af300: goto L_020AF300;
                            case 0x020af304: goto L_020AF304;
                            case 0x020af334: goto L_020AF334;
                            case 0x020af33c: goto L_020AF33C;
                            case 0x020af34c: goto L_020AF34C;
                            case 0x020af350: goto L_020AF350;
                            case 0x020af352: goto L_020AF352;
                            case 0x020af35a: goto L_020AF35A;
                            case 0x020af374: goto L_020AF374;
                            case 0x020af3a4: goto L_020AF3A4;
                        }
                        if ((popTarget & ~1u) - 0x020af292 < (0x020af3bc - 0x020af292))
                            throw Recomp.JumpError("FUN_020AF290", 0x020af302, popTarget);
                        uint currentReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget);
                        Recomp.TailJump(ctx, currentReturn, R14Base);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((popTarget & 1u) << 5), 255);
                    return;
                }
L_020AF304:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af300, 7, true);
                // R7 = [R5+4] is kept for the lookups below. FUN_020AC2EC gets R0 = [[R7+28]+24],
                // R1 = the incoming R2 and R2 = the incoming R3.
                ctx.R7 = Loads.Word(ctx.R5 + 4);
                ctx.R1 = ctx.R4;
                ctx.R0 = Loads.Word(ctx.R7 + 28);
                {
                    uint Op1 = ctx.R6, Op2 = 0, Result = Op1 + Op2;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0;
                    ctx.C = Result < Op1;
                    ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                    ctx.R2 = Result;
                }
                ctx.R0 = Loads.Word(ctx.R0 + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac2ec, true);
                ctx.R14 = 0x020af313;
                Recomp.PushActiveCall(0x020af312);
                Funcs.FUN_020AC2EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af312)) return;
L_020AF312:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af300, 2, true);
                // A zero result goes through L_020AF350, which sets R0 to 0, and so ends on the
                // shared path.
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af350, true);
                    goto L_020AF350;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af300, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020af3b0);
                ctx.R0 = 0x0A008000;
                ctx.R2 = Loads.Word(ctx.R6 + 4);
                // 0x0A008000 << 10 wraps to 0x02000000, so only bit 25 of the word at [R6+4] is
                // tested.
                ctx.R0 = ctx.R0 << 10;
                {
                    uint Result = ctx.R0 & ctx.R2;
                    ctx.Z = Result == 0;
                }
                // If the bit is clear, L_020AF33C scales the low 24 bits of [R6+4] by 16. If it is
                // set, they are scaled by 8 into the table that starts at R7+44.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af33c, true);
                    goto L_020AF33C;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af320, 8, true);
                // (x << 8) >> 5 keeps the low 24 bits of x and multiplies them by 8. For x =
                // 0x02000003 the offset is 24, so the entry is at [R5+4] + 44 + 24.
                ctx.R0 = ctx.R2 << 8;
                ctx.R7 = ctx.R7 + 44;
                ctx.R0 = ctx.R0 >> 5;
                ctx.R1 = ctx.R7 + ctx.R0;
                ctx.R2 = Loads.Word(ctx.R7 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020af3b8);
                ctx.R0 = 0x08010000;
                {
                    uint Result = ctx.R2 - ctx.R0;
                    ctx.Z = Result == 0;
                }
                // As in the first table lookup, an entry starting with 0x08010000 is replaced by
                // [entry+4] + 12.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af334, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020af320, 2, true);
                    ctx.R1 = Loads.Word(ctx.R1 + 4);
                    ctx.R1 = ctx.R1 + 12;
                }
L_020AF334:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af320, 3, true);
                {
                    // FUN_020A4350 gets R0 = the incoming R3 and R1 = the selected entry address,
                    // and the routine then returns 1 through L_020AF34C.
                    uint Op1 = ctx.R6, Op2 = 0, Result = Op1 + Op2;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0;
                    ctx.C = Result < Op1;
                    ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                    ctx.R0 = Result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4350, true);
                ctx.R14 = 0x020af33b;
                // As at each call site, a callee that unwinds makes the routine return here unless
                // TryResumeAt takes this site.
                Recomp.PushActiveCall(0x020af33a);
                Funcs.FUN_020A4350(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af33a)) return;
L_020AF33A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af320, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af34c, true);
                goto L_020AF34C;
L_020AF33C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af320, 2, true) +
                    CPUTiming.FetchCycles(0x020af340, 6, true);
                ctx.R1 = Loads.Word(ctx.R7 + 28);
                // Together with the shift right by 4 below, this keeps the low 24 bits of [R6+4]
                // and multiplies them by 16. Low bits of 3 give offset 48, which is added to the
                // base [[R7+28]+44].
                ctx.R2 = ctx.R2 << 8;
                ctx.R1 = Loads.Word(ctx.R1 + 44);
                ctx.R2 = ctx.R2 >> 4;
                ctx.R0 = ctx.R6;
                {
                    // The sum base + offset becomes R1 for FUN_020A4174, with R0 = the incoming
                    // R3.
                    uint Op1 = ctx.R1, Op2 = ctx.R2, Result = Op1 + Op2;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0;
                    ctx.C = Result < Op1;
                    ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                    ctx.R1 = Result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4174, true);
                ctx.R14 = 0x020af34d;
                Recomp.PushActiveCall(0x020af34c);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af34c)) return;
L_020AF34C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af340, 2, true);
                // Both the FUN_020A4350 and FUN_020A4174 paths set R0 to 1 here, so L_020AF352
                // returns 1.
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af352, true);
                goto L_020AF352;
L_020AF350:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af340, 1, true);
                // Setting R0 to 0 makes L_020AF352 continue to the shared path.
                ctx.R0 = 0;
L_020AF352:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af340, 2, true);
                {
                    // Both outcomes of the 0x0A008000 case meet here. Non-zero R0 returns 1, and
                    // zero goes on to L_020AF35A.
                    uint Op1 = ctx.R0, Op2 = 0, Result = Op1 - Op2;
                    ctx.Z = Result == 0;
                    ctx.C = Op1 >= Op2;
                    ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af35a, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020af340, 2, true);
                    {
                        uint Result = 1;
                        ctx.N = (int)Result < 0;
                        ctx.Z = Result == 0;
                        ctx.R0 = Result;
                    }
                    // This pop-and-return sequence runs with R0 = 1.
                    uint popBase = ctx.R13;
                    ctx.R1 = Memory.Read32(popBase);
                    ctx.R2 = Memory.Read32(popBase + 4);
                    ctx.R3 = Memory.Read32(popBase + 8);
                    ctx.R4 = Memory.Read32(popBase + 12);
                    ctx.R5 = Memory.Read32(popBase + 16);
                    ctx.R6 = Memory.Read32(popBase + 20);
                    ctx.R7 = Memory.Read32(popBase + 24);
                    uint popTarget = Memory.Read32(popBase + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 8, false);
                    ctx.R13 = popBase + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                    if ((popTarget & ~1u) != R14Base)
                    {
                        switch (popTarget & ~1u)
                        {
                            case 0x020af2b0: goto L_020AF2B0;
                            case 0x020af2c2: goto L_020AF2C2;
                            case 0x020af2d8: goto L_020AF2D8;
                            case 0x020af2f6: goto L_020AF2F6;
                            case 0x020af300: goto L_020AF300;
                            case 0x020af304: goto L_020AF304;
                            case 0x020af334: goto L_020AF334;
                            case 0x020af33c: goto L_020AF33C;
                            case 0x020af34c: goto L_020AF34C;
                            case 0x020af350: goto L_020AF350;
                            case 0x020af352: goto L_020AF352;
                            case 0x020af35a: goto L_020AF35A;
                            case 0x020af374: goto L_020AF374;
                            case 0x020af3a4: goto L_020AF3A4;
                        }
                        if ((popTarget & ~1u) - 0x020af292 < (0x020af3bc - 0x020af292))
                            throw Recomp.JumpError("FUN_020AF290", 0x020af358, popTarget);
                        uint currentReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget);
                        Recomp.TailJump(ctx, currentReturn, R14Base);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((popTarget & 1u) << 5), 255);
                    return;
                }
L_020AF35A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af340, 3, true) +
                    CPUTiming.FetchCycles(0x020af360, 6, true);
                // R7 points just above the 32 bytes pushed on entry, at words the caller placed on
                // its stack. The byte at [R7] is read here, and the byte at [R7+4] is read later.
                ctx.R7 = ctx.R13 + 32;
                ctx.R0 = Memory.Read8(ctx.R7);
                ctx.R1 = ctx.R5;
                ctx.R2 = ctx.R4;
                // The byte goes into the top stack word, where FUN_020AF3BC finds it at its stack
                // pointer. That word is the saved-R1 slot, so each later pop loads this byte into
                // R1.
                Memory.Write32(ctx.R13, ctx.R0);
                // FUN_020AF3BC gets R0 = the incoming R0 kept at [SP+4], R1 = the incoming R1, R2
                // = the incoming R2 and R3 = the incoming R3.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                {
                    uint Op1 = ctx.R6, Op2 = 0, Result = Op1 + Op2;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0;
                    ctx.C = Result < Op1;
                    ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                    ctx.R3 = Result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af3bc, true);
                ctx.R14 = 0x020af36d;
                // The resume site after FUN_020AF3BC is L_020AF36C. An unwinding callee makes the
                // routine return unless TryResumeAt takes it.
                Recomp.PushActiveCall(0x020af36c);
                Funcs.FUN_020AF3BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af36c)) return;
L_020AF36C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af360, 2, true);
                {
                    uint Op1 = ctx.R0, Op2 = 0, Result = Op1 - Op2;
                    ctx.Z = Result == 0;
                    ctx.C = Op1 >= Op2;
                    ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                }
                // A non-zero result from FUN_020AF3BC returns 1. A zero result continues to the
                // byte check at L_020AF374.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af374, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020af360, 2, true);
                    {
                        uint Result = 1;
                        ctx.N = (int)Result < 0;
                        ctx.Z = Result == 0;
                        ctx.R0 = Result;
                    }
                    // Pops and returns 1 as in the other exits.
                    uint popBase = ctx.R13;
                    ctx.R1 = Memory.Read32(popBase);
                    ctx.R2 = Memory.Read32(popBase + 4);
                    ctx.R3 = Memory.Read32(popBase + 8);
                    ctx.R4 = Memory.Read32(popBase + 12);
                    ctx.R5 = Memory.Read32(popBase + 16);
                    ctx.R6 = Memory.Read32(popBase + 20);
                    ctx.R7 = Memory.Read32(popBase + 24);
                    uint popTarget = Memory.Read32(popBase + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 8, false);
                    ctx.R13 = popBase + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                    if ((popTarget & ~1u) != R14Base)
                    {
                        switch (popTarget & ~1u)
                        {
                            case 0x020af2b0: goto L_020AF2B0;
                            case 0x020af2c2: goto L_020AF2C2;
                            case 0x020af2d8: goto L_020AF2D8;
                            case 0x020af2f6: goto L_020AF2F6;
                            case 0x020af300: goto L_020AF300;
                            case 0x020af304: goto L_020AF304;
                            case 0x020af334: goto L_020AF334;
                            case 0x020af33c: goto L_020AF33C;
                            case 0x020af34c: goto L_020AF34C;
                            case 0x020af350: goto L_020AF350;
                            case 0x020af352: goto L_020AF352;
                            case 0x020af35a: goto L_020AF35A;
                            case 0x020af374: goto L_020AF374;
                            case 0x020af3a4: goto L_020AF3A4;
                        }
                        if ((popTarget & ~1u) - 0x020af292 < (0x020af3bc - 0x020af292))
                            throw Recomp.JumpError("FUN_020AF290", 0x020af372, popTarget);
                        uint currentReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget);
                        Recomp.TailJump(ctx, currentReturn, R14Base);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((popTarget & 1u) << 5), 255);
                    return;
                }
L_020AF374:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af360, 3, true);
                // The second byte from the caller's area, at [R7+4], is read here. If it is zero,
                // the routine returns 0.
                ctx.R0 = Memory.Read8(ctx.R7 + 4);
                {
                    uint Op1 = ctx.R0, Op2 = 0, Result = Op1 - Op2;
                    ctx.Z = Result == 0;
                    ctx.C = Op1 >= Op2;
                    ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af3a4, true);
                    goto L_020AF3A4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af360, 3, true) +
                    CPUTiming.FetchCycles(0x020af380, 7, true);
                // Indexes the table at [R0+24] by [R0+40] times 8, where R0 is the incoming R0.
                // With [R0+40] = 2, the entry is at table + 16.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = Loads.Word(ctx.R0 + 40);
                ctx.R2 = ctx.R0 << 3;
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R1 = Loads.Word(ctx.R0 + 24);
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                ctx.R3 = ctx.R1 + ctx.R2;
                ctx.R3 = Loads.Word(ctx.R3 + 4);
                {
                    uint Op1 = ctx.R0, Op2 = ctx.R3, Result = Op1 - Op2;
                    ctx.Z = Result == 0;
                    ctx.C = Op1 >= Op2;
                    ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                }
                // The entry's second word must equal [R5+4] here, and its first word must equal
                // [R5] below. Either mismatch returns 0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af3a4, true);
                    goto L_020AF3A4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af380, 4, true);
                ctx.R3 = Loads.Word(ctx.R5);
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R2);
                {
                    uint Op1 = ctx.R3, Op2 = ctx.R0, Result = Op1 - Op2;
                    ctx.Z = Result == 0;
                    ctx.C = Op1 >= Op2;
                    ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af3a4, true);
                    goto L_020AF3A4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af380, 5, true) +
                    CPUTiming.FetchCycles(0x020af3a0, 1, true);
                // FUN_020AC2EC gets R0 = [incoming R0 + 52], R1 = the incoming R2 and R2 = the
                // incoming R3. Its R0 result is returned as is, because the pop below restores
                // only R1–R7.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R1 = ctx.R4;
                ctx.R0 = Loads.Word(ctx.R0 + 52);
                {
                    uint Op1 = ctx.R6, Op2 = 0, Result = Op1 + Op2;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0;
                    ctx.C = Result < Op1;
                    ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                    ctx.R2 = Result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac2ec, true);
                ctx.R14 = 0x020af3a3;
                Recomp.PushActiveCall(0x020af3a2);
                Funcs.FUN_020AC2EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af3a2)) return;
L_020AF3A2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020af3a0, 1, true);
                {
                    // No value is set before this pop, so the caller receives what FUN_020AC2EC
                    // returned.
                    uint popBase = ctx.R13;
                    ctx.R1 = Memory.Read32(popBase);
                    ctx.R2 = Memory.Read32(popBase + 4);
                    ctx.R3 = Memory.Read32(popBase + 8);
                    ctx.R4 = Memory.Read32(popBase + 12);
                    ctx.R5 = Memory.Read32(popBase + 16);
                    ctx.R6 = Memory.Read32(popBase + 20);
                    ctx.R7 = Memory.Read32(popBase + 24);
                    uint popTarget = Memory.Read32(popBase + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 8, false);
                    ctx.R13 = popBase + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                    if ((popTarget & ~1u) != R14Base)
                    {
                        switch (popTarget & ~1u)
                        {
                            case 0x020af2b0: goto L_020AF2B0;
                            case 0x020af2c2: goto L_020AF2C2;
                            case 0x020af2d8: goto L_020AF2D8;
                            case 0x020af2f6: goto L_020AF2F6;
                            case 0x020af300: goto L_020AF300;
                            case 0x020af304: goto L_020AF304;
                            case 0x020af334: goto L_020AF334;
                            case 0x020af33c: goto L_020AF33C;
                            case 0x020af34c: goto L_020AF34C;
                            case 0x020af350: goto L_020AF350;
                            case 0x020af352: goto L_020AF352;
                            case 0x020af35a: goto L_020AF35A;
                            case 0x020af374: goto L_020AF374;
                            case 0x020af3a4: goto L_020AF3A4;
                        }
                        if ((popTarget & ~1u) - 0x020af292 < (0x020af3bc - 0x020af292))
                            throw Recomp.JumpError("FUN_020AF290", 0x020af3a2, popTarget);
                        uint currentReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget);
                        Recomp.TailJump(ctx, currentReturn, R14Base);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((popTarget & 1u) << 5), 255);
                    return;
                }
L_020AF3A4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020af3a0, 2, true);
                {
                    // The shared path returns 0 when the byte at [R7+4] is zero or the table entry
                    // does not match.
                    uint Result = 0;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0;
                    ctx.R0 = Result;
                }
                {
                    // This pop-and-return sequence runs with R0 = 0, and JumpError reports
                    // 0x020af3a6 as its site.
                    uint popBase = ctx.R13;
                    ctx.R1 = Memory.Read32(popBase);
                    ctx.R2 = Memory.Read32(popBase + 4);
                    ctx.R3 = Memory.Read32(popBase + 8);
                    ctx.R4 = Memory.Read32(popBase + 12);
                    ctx.R5 = Memory.Read32(popBase + 16);
                    ctx.R6 = Memory.Read32(popBase + 20);
                    ctx.R7 = Memory.Read32(popBase + 24);
                    uint popTarget = Memory.Read32(popBase + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 8, false);
                    ctx.R13 = popBase + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                    if ((popTarget & ~1u) != R14Base)
                    {
                        switch (popTarget & ~1u)
                        {
                            case 0x020af2b0: goto L_020AF2B0;
                            case 0x020af2c2: goto L_020AF2C2;
                            case 0x020af2d8: goto L_020AF2D8;
                            case 0x020af2f6: goto L_020AF2F6;
                            case 0x020af300: goto L_020AF300;
                            case 0x020af304: goto L_020AF304;
                            case 0x020af334: goto L_020AF334;
                            case 0x020af33c: goto L_020AF33C;
                            case 0x020af34c: goto L_020AF34C;
                            case 0x020af350: goto L_020AF350;
                            case 0x020af352: goto L_020AF352;
                            case 0x020af35a: goto L_020AF35A;
                            case 0x020af374: goto L_020AF374;
                            case 0x020af3a4: goto L_020AF3A4;
                        }
                        if ((popTarget & ~1u) - 0x020af292 < (0x020af3bc - 0x020af292))
                            throw Recomp.JumpError("FUN_020AF290", 0x020af3a6, popTarget);
                        uint currentReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget);
                        Recomp.TailJump(ctx, currentReturn, R14Base);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((popTarget & 1u) << 5), 255);
                    return;
                }
            } }
        }
    }
}
