/*
 * Runs a set of guest ARM7 routines on a RecompContext register file, charging cycle costs to
 * Scheduler and handling due events at each entry block. FUN_037FE394 saves R3–R11 and R14,
 * updates two memory locations, passes a derived value to FUN_037FE530, loads the pointers R9 and
 * R6, and enters FUN_037FE50C. FUN_037FE50C and static_1_037FE3FC then alternate, handling the
 * entry named by the word at R6+0xC, until that word is zero; FUN_037FE50C then pops the ten saved
 * words and returns. FUN_037FE378 and static_1_037FE358 form a second loop over a chain held in R0
 * and R6, calling FUN_037FE2D8 when an entry's +8 word equals R7. Calls that put a return address
 * in R14 are followed by a resume check, so a pending resume can re-enter just after that call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x037FE358
            public static void static_1_037FE358(RecompContext ctx)
            {
                // Entry point for one pass of the chain walk; it always ends by falling into
                // FUN_037FE378, which calls back here while R0 is nonzero.
                Recomp.NoteEntry((uint)0x037FE358);
                uint tmp1;
                uint tmp2;
                uint tmp3;

                // A pending resume at 0x037FE368 skips the compare and call and starts at the code
                // that follows FUN_037FE2D8's return.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FE368))
                {
                    // Every entry block adds its cycles first and handles events once Cycles
                    // reaches NextEvent, so timed events run before this block touches memory.
                    Scheduler.Cycles += 8;
                    Recomp.NoteBlock(ctx, 0x037FE358);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x037FE358);
                    // R0 is the current chain entry; its word at +8 is compared against R7 with a
                    // full CMP, setting N, Z, C (no borrow) and V (signed overflow).
                    ctx.R1 = Loads.Word(ctx.R0 + 8);
                    tmp1 = ctx.R1;
                    tmp2 = ctx.R7;
                    tmp3 = tmp1 - tmp2;
                    ctx.N = (int)(tmp3) < 0;
                    ctx.Z = (tmp3) == 0;
                    ctx.C = tmp1 >= tmp2;
                    ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                    // Only an exact match (Z set) calls FUN_037FE2D8; a mismatch just pays the
                    // untaken-branch cycles.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        Scheduler.Cycles += 2;
                        Scheduler.Cycles += 4;
                        // R14 holds the return address the callee sees, and
                        // PushActiveCall/PopActiveCall bracket the call with that same address.
                        ctx.R14 = 0x037FE368;

                        Recomp.PushActiveCall(0x037FE368);
                        Funcs.FUN_037FE2D8(
                            ctx
                        );
                        Recomp.PopActiveCall();

                        // When the callee returns during unwinding and this address is not the
                        // resume target, returning at once passes the unwind on to this method's
                        // caller.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE368))
                            return;
                    }
                }
                Scheduler.Cycles += 8;
                // R0 takes the current R6 before R6 advances, so the next FUN_037FE378 pass tests
                // this value for zero.
                ctx.R0 = ctx.R6;
                tmp1 = ctx.R6;
                tmp2 = 0x0;
                tmp3 = tmp1 - tmp2;
                ctx.N = (int)(tmp3) < 0;
                ctx.Z = (tmp3) == 0;
                ctx.C = tmp1 >= tmp2;
                ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                // If R6 is nonzero the walk follows the link word at R6+0x18; if R6 is zero, R6 is
                // reset to R4 and R0 is zero, so the next pass exits.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R6 = Loads.Word(ctx.R6 + 0x18);
                }
                // Z still comes from the compare of R6 with 0, because the load above changes no
                // flags, so this acts as the else branch.
                if (ctx.Z)
                {
                    ctx.R6 = ctx.R4;
                }
                // Continuing into FUN_037FE378 makes the loop: each chain entry adds one nested
                // call here and one in FUN_037FE378.
                Funcs.FUN_037FE378(
                    ctx
                );
            }
            // 0x037FE378
            public static void FUN_037FE378(RecompContext ctx)
            {
                Recomp.NoteEntry((uint)0x037FE378);
                // The return address has its Thumb bit cleared so it can be compared with the
                // popped R14 in the epilogue.
                uint returnAddress = ctx.R14 & 0xFFFFFFFE;
                uint link;
                uint target;
                uint tmp1;
                uint tmp2;
                uint tmp3;
                uint tmp4;

                // A pending resume at 0x037FE388 skips the loop test and the FUN_037FE598 call and
                // goes straight to the epilogue.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FE388))
                {
                    Scheduler.Cycles += 4;
                    Recomp.NoteBlock(ctx, 0x037FE378);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x037FE378);
                    tmp1 = ctx.R0;
                    tmp2 = 0x0;
                    tmp3 = tmp1 - tmp2;
                    ctx.N = (int)(tmp3) < 0;
                    ctx.Z = (tmp3) == 0;
                    ctx.C = tmp1 >= tmp2;
                    ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                    // A nonzero R0 means another chain entry remains, so control passes to
                    // static_1_037FE358, and this call ends through TailJump with the saved link.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                        link = ctx.R14;
                        Funcs.static_1_037FE358(
                            ctx
                        );
                        Recomp.TailJump(ctx, link, returnAddress);
                        return;
                    }
                    Scheduler.Cycles += 4;
                    // When the chain is done, R5 becomes the argument for FUN_037FE598 before the
                    // frame is popped.
                    ctx.R0 = ctx.R5;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FE388;

                    Recomp.PushActiveCall(0x037FE388);
                    Funcs.FUN_037FE598(
                        ctx
                    );
                    Recomp.PopActiveCall();

                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE388))
                        return;
                }
                // Pops six words (R3–R7 and R14) from R13, the frame pushed elsewhere before this
                // loop was entered.
                Scheduler.Cycles += 6;
                tmp4 = ctx.R13;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(tmp4);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp4 + 4);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(tmp4 + 8);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(tmp4 + 12);
                ctx.R7 = NTRModern.ARM7.Memory.Read32(tmp4 + 16);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(tmp4 + 20);
                // SequentialSaving refunds the cycles saved by consecutive accesses over the
                // six-word burst, and JumpCycles then charges the branch to the popped R14.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp4, 6);
                ctx.R13 = tmp4 + 24;
                target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // If the popped R14 differs from the caller's return address, control goes to that
                // address through IndirectJump instead of returning directly.
                if ((target & 0xFFFFFFFE) != returnAddress)
                {
                    // The unsigned subtraction wraps, so this is true only for targets from
                    // 0x037FE37A up to 0x037FE38F; 0x037FE390 gives 22 and is allowed, while
                    // 0x037FE360 wraps to a huge value and is also allowed.
                    if ((target & 0xFFFFFFFE) - 0x037FE37A < 22)
                        throw Recomp.JumpError("FUN_037FE378", 0x037FE38C, target);
                    link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                // Bit 5 of CPSR (the ARM Thumb state bit) is rebuilt from bit 0 of the popped R14,
                // so an odd return address resumes in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            }
            // 0x037FE394
            public static void FUN_037FE394(RecompContext ctx)
            {
                Recomp.NoteEntry((uint)0x037FE394);
                uint returnAddress = ctx.R14 & 0xFFFFFFFE;
                uint link;
                uint tmp4;
                // resumeStage 1 resumes after FUN_037FBE0C and 2 after FUN_037FE530; 0 runs
                // everything from the prologue.
                int resumeStage = 0;

                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FE3A4))
                        resumeStage = 1;
                    else if (Recomp.TakePendingResume(0x037FE3E8))
                        resumeStage = 2;
                }
                // Stage 0 only: push the frame and make the first call; a resume at stage 1 or 2
                // skips this block.
                if (resumeStage < 1)
                {
                    Scheduler.Cycles += 8;
                    Recomp.NoteBlock(ctx, 0x037FE394);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x037FE394);
                    // Stores R3–R11 and R14 as ten words (40 bytes) below R13 in ascending order,
                    // the layout FUN_037FE50C pops in its epilogue.
                    tmp4 = ctx.R13 - 40;
                    NTRModern.ARM7.Memory.Write32(tmp4, ctx.R3);
                    NTRModern.ARM7.Memory.Write32(tmp4 + 4, ctx.R4);
                    NTRModern.ARM7.Memory.Write32(tmp4 + 8, ctx.R5);
                    NTRModern.ARM7.Memory.Write32(tmp4 + 12, ctx.R6);
                    NTRModern.ARM7.Memory.Write32(tmp4 + 16, ctx.R7);
                    NTRModern.ARM7.Memory.Write32(tmp4 + 20, ctx.R8);
                    NTRModern.ARM7.Memory.Write32(tmp4 + 24, ctx.R9);
                    NTRModern.ARM7.Memory.Write32(tmp4 + 28, ctx.R10);
                    NTRModern.ARM7.Memory.Write32(tmp4 + 32, ctx.R11);
                    NTRModern.ARM7.Memory.Write32(tmp4 + 36, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp4, 10);
                    // R13 is lowered only after all ten stores, so the stores address the new
                    // frame through tmp4.
                    ctx.R13 = ctx.R13 - 40;
                    // R4 is set to 4 and passed to FUN_037FBE0C in R0; the code after the call
                    // still uses R4 as the base for R10.
                    ctx.R4 = 0x4;
                    ctx.R0 = ctx.R4;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FE3A4;

                    Recomp.PushActiveCall(0x037FE3A4);
                    Funcs.FUN_037FBE0C(
                        ctx
                    );
                    Recomp.PopActiveCall();

                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE3A4))
                        return;
                }
                if (resumeStage < 2)
                {
                    Scheduler.Cycles += 44;
                    // With R4 equal to 4, the subtraction wraps to 0x04000004; R10 keeps this
                    // address for the later read-modify-write at block 0x037FE498.
                    ctx.R10 = ctx.R4 - 0xFC000000;
                    ctx.R0 = Loads.Halfword((ctx.R10));
                    // R5 holds a mask loaded from a literal word; it is ANDed into the halfword at
                    // R10 here and again at block 0x037FE498.
                    ctx.R5 = Loads.Word((0x037FE520));
                    ctx.R1 = Loads.Word((0x037FE524));
                    ctx.R0 = ctx.R0 & ctx.R5;
                    Memory.Write16(ctx.R10, (ushort)ctx.R0);
                    // The literal at 0x037FE524 holds an address; the word stored there is read,
                    // has bit 2 set, and is written back.
                    ctx.R0 = Loads.Word((ctx.R1));
                    ctx.R0 = ctx.R0 | 4;
                    Memory.Write32(ctx.R1, ctx.R0);
                    // The halfword is read again after the write and packed into a 9-bit value:
                    // bits 8–15 become bits 0–7 and bit 7 becomes bit 8. Example: 0x1280 gives
                    // 0x12 | 0x100 = 0x112, and subtracting 1 passes 0x111 to FUN_037FE530.
                    ctx.R0 = Loads.Halfword((ctx.R10));
                    // An arithmetic shift is used, but the halfword is zero-extended, so the
                    // following AND with 0xFF keeps only bits 8–15 either way.
                    ctx.R1 = (uint)((int)ctx.R0 >> 8);
                    ctx.R0 = ctx.R0 << 1;
                    ctx.R1 = ctx.R1 & 0xFF;
                    ctx.R0 = ctx.R0 & 0x100;
                    ctx.R0 = ctx.R1 | ctx.R0;
                    ctx.R0 = ctx.R0 - 1;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FE3E8;

                    Recomp.PushActiveCall(0x037FE3E8);
                    Funcs.FUN_037FE530(
                        ctx
                    );
                    Recomp.PopActiveCall();

                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE3E8))
                        return;
                }
                // R7 and R11 become zero; the loop stores R7 to clear an entry's first word, and
                // R11 supplies the state 0 chosen at block 0x037FE430.
                Scheduler.Cycles += 14;
                ctx.R7 = 0x0;
                // R9 and R6 are loaded from literal words; the loop reads a halfword through R9
                // and entry pointers and counters through R6.
                ctx.R9 = Loads.Word((0x037FE528));
                ctx.R6 = Loads.Word((0x037FE52C));
                ctx.R11 = ctx.R7;
                Scheduler.Cycles += 4;
                link = ctx.R14;
                // FUN_037FE50C decides whether to run the loop body or pop this frame and return.
                Funcs.FUN_037FE50C(
                    ctx
                );
                Recomp.TailJump(ctx, link, returnAddress);
            }
            // 0x037FE3FC
            public static void static_1_037FE3FC(RecompContext ctx)
            {
                Recomp.NoteEntry((uint)0x037FE3FC);
                uint returnAddress = ctx.R14 & 0xFFFFFFFE;
                uint link;
                uint target;
                uint tmp1;
                uint tmp2;
                uint tmp3;
                // block holds the address of the basic block to run next; the switch below
                // dispatches on it until a tail call or return ends the method.
                uint block = 0x037FE3FC;

                if (Recomp.HasPendingResume)
                {
                    // On a pending resume, the first address accepted becomes the starting block;
                    // each address is the point just after one of this method's calls.
                    uint[] resumePoints =
                    {
                        0x037FE408, 0x037FE430, 0x037FE438, 0x037FE454, 0x037FE470, 0x037FE478,
                        0x037FE498, 0x037FE4AC, 0x037FE4B8, 0x037FE4D0, 0x037FE4F0, 0x037FE4F8
                    };
                    foreach (uint resumePoint in resumePoints)
                    {
                        if (Recomp.TakePendingResume(resumePoint))
                        {
                            block = resumePoint;
                            break;
                        }
                    }
                }
                // Each case either sets block and breaks back into the switch, or leaves through
                // FUN_037FE50C or static_1_037FE518.
                while (true)
                {
                    switch (block)
                    {
                        case 0x037FE3FC:
                            Scheduler.Cycles += 8;
                            Recomp.NoteBlock(ctx, 0x037FE3FC);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x037FE3FC);
                            // R8 keeps the halfword read through R9 after the call, because R0 is
                            // passed to FUN_037FE530 and comes back with its result.
                            ctx.R8 = Loads.Halfword((ctx.R9));
                            ctx.R0 = ctx.R8;
                            Scheduler.Cycles += 4;
                            ctx.R14 = 0x037FE408;

                            Recomp.PushActiveCall(0x037FE408);
                            Funcs.FUN_037FE530(
                                ctx
                            );
                            Recomp.PopActiveCall();

                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE408))
                                return;
                            block = 0x037FE408;
                            break;

                        case 0x037FE408:
                            Scheduler.Cycles += 16;
                            // R1 becomes the halfword read before the call minus the signed
                            // halfword at entry+0x10; R8 then takes FUN_037FE530's result.
                            ctx.R1 = Loads.SignedHalfword((ctx.R4 + 0x10));
                            ctx.R2 = Loads.Word((ctx.R4 + 0xC));
                            ctx.R1 = ctx.R8 - ctx.R1;
                            ctx.R8 = ctx.R0;
                            // A SUBS: R0 is the result minus the word at entry+0xC, and only N is
                            // needed for the first decision.
                            tmp1 = ctx.R8 - ctx.R2;
                            ctx.N = (int)(tmp1) < 0;
                            ctx.R0 = tmp1;
                            block = 0x037FE430;
                            // Result below the target goes to 0x037FE430 (state from R11); a
                            // nonzero difference goes to 0x037FE438; an exact match goes to
                            // 0x037FE438 only when R1 is not negative as a signed value.
                            if (ctx.N)
                            {
                                Scheduler.Cycles += 4;
                            }
                            else
                            {
                                Scheduler.Cycles += 4;
                                ctx.Z = ctx.R0 == 0;
                                if (!ctx.Z)
                                {
                                    Scheduler.Cycles += 4;
                                    block = 0x037FE438;
                                }
                                else
                                {
                                    Scheduler.Cycles += 4;
                                    tmp1 = ctx.R1;
                                    tmp2 = 0x0;
                                    tmp3 = tmp1 - tmp2;
                                    ctx.N = (int)(tmp3) < 0;
                                    ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                                    // N == V after comparing R1 with 0 means R1 >= 0 as a signed
                                    // value; otherwise block stays 0x037FE430.
                                    if (ctx.N == ctx.V)
                                    {
                                        Scheduler.Cycles += 4;
                                        block = 0x037FE438;
                                    }
                                }
                            }
                            break;

                        case 0x037FE430:
                            Scheduler.Cycles += 4;
                            // R11 was zeroed before the loop, so this path normally dispatches
                            // state 0 (block 0x037FE470).
                            ctx.R0 = ctx.R11;
                            Scheduler.Cycles += 4;
                            block = 0x037FE454;
                            break;

                        case 0x037FE438:
                            Scheduler.Cycles += 16;
                            tmp1 = ctx.R1;
                            tmp2 = 0x0;
                            tmp3 = tmp1 - tmp2;
                            ctx.N = (int)(tmp3) < 0;
                            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                            // A negative R1 is wrapped by adding 7 and then 0x100; both lines use
                            // the same flags. Example: R1 = -5 becomes 2, then 258.
                            if (ctx.N != ctx.V)
                            {
                                ctx.R0 = ctx.R1 + 0x7;
                            }
                            if (ctx.N != ctx.V)
                            {
                                ctx.R1 = ctx.R0 + 0x100;
                            }
                            // The adjusted R1 is compared with the signed halfword at entry+0x12:
                            // signed less-or-equal gives state 1, greater gives state 2.
                            ctx.R0 = Loads.SignedHalfword((ctx.R4 + 0x12));
                            tmp1 = ctx.R1;
                            tmp2 = ctx.R0;
                            tmp3 = tmp1 - tmp2;
                            ctx.N = (int)(tmp3) < 0;
                            ctx.Z = (tmp3) == 0;
                            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                ctx.R0 = 0x1;
                            }
                            if (!ctx.Z && ctx.N == ctx.V)
                            {
                                ctx.R0 = 0x2;
                            }
                            block = 0x037FE454;
                            break;

                        case 0x037FE454:
                            Scheduler.Cycles += 4;
                            // Dispatch on R0: state 0 goes to 0x037FE470, 1 to 0x037FE4AC, and 2
                            // to 0x037FE4F0; any other value ends this entry through FUN_037FE50C.
                            tmp1 = ctx.R0;
                            tmp2 = 0x0;
                            tmp3 = tmp1 - tmp2;
                            ctx.N = (int)(tmp3) < 0;
                            ctx.Z = (tmp3) == 0;
                            ctx.C = tmp1 >= tmp2;
                            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 4;
                                block = 0x037FE470;
                                break;
                            }
                            Scheduler.Cycles += 4;
                            tmp1 = ctx.R0;
                            tmp2 = 0x1;
                            tmp3 = tmp1 - tmp2;
                            ctx.N = (int)(tmp3) < 0;
                            ctx.Z = (tmp3) == 0;
                            ctx.C = tmp1 >= tmp2;
                            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 4;
                                block = 0x037FE4AC;
                                break;
                            }
                            Scheduler.Cycles += 4;
                            tmp1 = ctx.R0;
                            tmp2 = 0x2;
                            tmp3 = tmp1 - tmp2;
                            ctx.N = (int)(tmp3) < 0;
                            ctx.Z = (tmp3) == 0;
                            ctx.C = tmp1 >= tmp2;
                            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 4;
                                block = 0x037FE4F0;
                                break;
                            }
                            // The extra 2 cycles pay for the last untaken compare before the
                            // branch to FUN_037FE50C.
                            Scheduler.Cycles += 2;
                            Scheduler.Cycles += 4;
                            link = ctx.R14;
                            Funcs.FUN_037FE50C(
                                ctx
                            );
                            Recomp.TailJump(ctx, link, returnAddress);
                            return;

                        case 0x037FE470:
                            Scheduler.Cycles += 4;
                            ctx.R0 = ctx.R4;
                            Scheduler.Cycles += 4;
                            ctx.R14 = 0x037FE478;

                            Recomp.PushActiveCall(0x037FE478);
                            // State 0: FUN_037FE258 runs with the entry in R0, and then the
                            // entry's fields are checked again.
                            Funcs.FUN_037FE258(
                                ctx
                            );
                            Recomp.PopActiveCall();

                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE478))
                                return;
                            block = 0x037FE478;
                            break;

                        case 0x037FE478:
                            Scheduler.Cycles += 16;
                            // The entry goes on only if the halfword at R9 still equals the signed
                            // halfword at entry+0x10 and the word at entry+0xC equals R8;
                            // otherwise static_1_037FE518 takes over.
                            ctx.R1 = Loads.Halfword((ctx.R9));
                            ctx.R0 = Loads.SignedHalfword((ctx.R4 + 0x10));
                            tmp1 = ctx.R0;
                            tmp2 = ctx.R1;
                            tmp3 = tmp1 - tmp2;
                            ctx.N = (int)(tmp3) < 0;
                            ctx.Z = (tmp3) == 0;
                            ctx.C = tmp1 >= tmp2;
                            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 2;
                                ctx.R0 = Loads.Word((ctx.R4 + 0xC));
                            }
                            // The second compare runs only when the first matched, so Z is set at
                            // the next test only if both matched.
                            if (ctx.Z)
                            {
                                tmp1 = ctx.R0;
                                tmp2 = ctx.R8;
                                tmp3 = tmp1 - tmp2;
                                ctx.N = (int)(tmp3) < 0;
                                ctx.Z = (tmp3) == 0;
                                ctx.C = tmp1 >= tmp2;
                                ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                            }
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += 4;
                                link = ctx.R14;
                                Funcs.static_1_037FE518(
                                    ctx
                                );
                                Recomp.TailJump(ctx, link, returnAddress);
                                return;
                            }
                            Scheduler.Cycles += 4;
                            // FUN_037FBE0C is called with 4, the same argument used in the
                            // prologue, before the halfword at R10 is masked again with R5.
                            ctx.R0 = 0x4;
                            Scheduler.Cycles += 4;
                            ctx.R14 = 0x037FE498;

                            Recomp.PushActiveCall(0x037FE498);
                            Funcs.FUN_037FBE0C(
                                ctx
                            );
                            Recomp.PopActiveCall();

                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE498))
                                return;
                            block = 0x037FE498;
                            break;

                        case 0x037FE498:
                            Scheduler.Cycles += 12;
                            // Masks the halfword at R10 with R5 as the prologue did, and then
                            // calls FUN_037FBE48 with 4.
                            ctx.R1 = Loads.Halfword((ctx.R10));
                            ctx.R0 = 0x4;
                            ctx.R1 = ctx.R1 & ctx.R5;
                            Memory.Write16(ctx.R10, (ushort)ctx.R1);
                            Scheduler.Cycles += 4;
                            ctx.R14 = 0x037FE4AC;

                            Recomp.PushActiveCall(0x037FE4AC);
                            Funcs.FUN_037FBE48(
                                ctx
                            );
                            Recomp.PopActiveCall();

                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE4AC))
                                return;
                            block = 0x037FE4AC;
                            break;

                        case 0x037FE4AC:
                            Scheduler.Cycles += 8;
                            // State 1 path: the entry's first word is saved in R8 before
                            // FUN_037FE0EC runs on the entry.
                            ctx.R8 = Loads.Word((ctx.R4));
                            ctx.R0 = ctx.R4;
                            Scheduler.Cycles += 4;
                            ctx.R14 = 0x037FE4B8;

                            Recomp.PushActiveCall(0x037FE4B8);
                            Funcs.FUN_037FE0EC(
                                ctx
                            );
                            Recomp.PopActiveCall();

                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE4B8))
                                return;
                            block = 0x037FE4B8;
                            break;

                        case 0x037FE4B8:
                            Scheduler.Cycles += 6;
                            // The entry's first word is cleared to R7 (zero) before the saved
                            // value is used as a call target.
                            Memory.Write32((ctx.R4), ctx.R7);
                            tmp1 = ctx.R8;
                            tmp2 = 0x0;
                            tmp3 = tmp1 - tmp2;
                            ctx.N = (int)(tmp3) < 0;
                            ctx.Z = (tmp3) == 0;
                            ctx.C = tmp1 >= tmp2;
                            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                            // A zero R8 skips the call; otherwise the function at address R8 runs
                            // with the word at entry+4 as its argument and returns to 0x037FE4D0.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 4;
                            }
                            else
                            {
                                Scheduler.Cycles += 8;
                                ctx.R0 = Loads.Word((ctx.R4 + 0x4));
                                ctx.R14 = 0x037FE4D0;
                                target = ctx.R8;
                                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                                ctx.R14 = 0x037FE4D0;
                                // The target is found at run time from the address in R8, and the
                                // resume check uses 0x037FE4D0, which is also in the resume list.
                                Recomp.LookupFunc(target)(ctx);
                                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE4D0))
                                    return;
                            }
                            block = 0x037FE4D0;
                            break;

                        case 0x037FE4D0:
                            Scheduler.Cycles += 8;
                            // If the word at entry+0x1C is zero, or the word at entry+0x24 is
                            // nonzero, this entry is done and control moves to FUN_037FE50C.
                            ctx.R0 = Loads.Word((ctx.R4 + 0x1C));
                            tmp1 = ctx.R0;
                            tmp2 = 0x0;
                            tmp3 = tmp1 - tmp2;
                            ctx.N = (int)(tmp3) < 0;
                            ctx.Z = (tmp3) == 0;
                            ctx.C = tmp1 >= tmp2;
                            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 4;
                                link = ctx.R14;
                                Funcs.FUN_037FE50C(
                                    ctx
                                );
                                Recomp.TailJump(ctx, link, returnAddress);
                                return;
                            }
                            Scheduler.Cycles += 8;
                            ctx.R0 = Loads.Word((ctx.R4 + 0x24));
                            tmp1 = ctx.R0;
                            tmp2 = 0x0;
                            tmp3 = tmp1 - tmp2;
                            ctx.N = (int)(tmp3) < 0;
                            ctx.Z = (tmp3) == 0;
                            ctx.C = tmp1 >= tmp2;
                            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += 4;
                                link = ctx.R14;
                                Funcs.FUN_037FE50C(
                                    ctx
                                );
                                Recomp.TailJump(ctx, link, returnAddress);
                                return;
                            }
                            Scheduler.Cycles += 4;
                            // Otherwise R8 is written back into the entry's first word, restoring
                            // the word cleared above, and the entry is rescheduled at 0x037FE4F8.
                            Memory.Write32((ctx.R4), ctx.R8);
                            Scheduler.Cycles += 4;
                            block = 0x037FE4F8;
                            break;

                        case 0x037FE4F0:
                            Scheduler.Cycles += 4;
                            // State 2: FUN_037FE0EC runs on the entry, and it is then rescheduled
                            // at 0x037FE4F8.
                            ctx.R0 = ctx.R4;
                            Scheduler.Cycles += 4;
                            ctx.R14 = 0x037FE4F8;

                            Recomp.PushActiveCall(0x037FE4F8);
                            Funcs.FUN_037FE0EC(
                                ctx
                            );
                            Recomp.PopActiveCall();

                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE4F8))
                                return;
                            block = 0x037FE4F8;
                            break;

                        case 0x037FE4F8:
                            Scheduler.Cycles += 12;
                            // The new deadline is the word at R6+8 plus 1, stored at entry+0xC,
                            // the field compared against FUN_037FE530's result at block
                            // 0x037FE408.
                            ctx.R1 = Loads.Word((ctx.R6 + 0x8));
                            ctx.R0 = ctx.R4;
                            tmp1 = ctx.R1 + 0x1;
                            ctx.R1 = tmp1;
                            Memory.Write32((ctx.R4 + 0xC), ctx.R1);
                            Scheduler.Cycles += 4;
                            ctx.R14 = 0x037FE50C;

                            Recomp.PushActiveCall(0x037FE50C);
                            // FUN_037FE050 gets the entry in R0; FUN_037FE50C then checks whether
                            // another entry is ready, without the TailJump used on the other
                            // exits.
                            Funcs.FUN_037FE050(
                                ctx
                            );
                            Recomp.PopActiveCall();

                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE50C))
                                return;
                            Funcs.FUN_037FE50C(
                                ctx
                            );
                            return;
                    }
                }
            }
            // 0x037FE50C
            public static void FUN_037FE50C(RecompContext ctx)
            {
                Recomp.NoteEntry((uint)0x037FE50C);
                uint returnAddress = ctx.R14 & 0xFFFFFFFE;
                uint link;
                uint target;
                uint tmp1;
                uint tmp2;
                uint tmp3;
                uint tmp4;

                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x037FE50C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037FE50C);
                // R4 becomes the entry named by the word at R6+0xC; a nonzero value runs one pass
                // of static_1_037FE3FC, which comes back here when it finishes.
                ctx.R4 = Loads.Word((ctx.R6 + 0xC));
                tmp1 = ctx.R4;
                tmp2 = 0x0;
                tmp3 = tmp1 - tmp2;
                ctx.N = (int)(tmp3) < 0;
                ctx.Z = (tmp3) == 0;
                ctx.C = tmp1 >= tmp2;
                ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += 4;
                    link = ctx.R14;
                    Funcs.static_1_037FE3FC(
                        ctx
                    );
                    Recomp.TailJump(ctx, link, returnAddress);
                    return;
                }
                Scheduler.Cycles += 6;
                // A zero entry ends the loop: ten words are popped into R3–R11 and R14 from the
                // frame FUN_037FE394 pushed, and R13 rises by 40.
                tmp4 = ctx.R13;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(tmp4);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp4 + 4);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(tmp4 + 8);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(tmp4 + 12);
                ctx.R7 = NTRModern.ARM7.Memory.Read32(tmp4 + 16);
                ctx.R8 = NTRModern.ARM7.Memory.Read32(tmp4 + 20);
                ctx.R9 = NTRModern.ARM7.Memory.Read32(tmp4 + 24);
                ctx.R10 = NTRModern.ARM7.Memory.Read32(tmp4 + 28);
                ctx.R11 = NTRModern.ARM7.Memory.Read32(tmp4 + 32);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(tmp4 + 36);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp4, 10);
                ctx.R13 = tmp4 + 40;
                target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A popped R14 that differs from the caller's return address is followed through
                // IndirectJump, and TailJump then finishes the call.
                if ((target & 0xFFFFFFFE) != returnAddress)
                {
                    // Unsigned wrap limits this to targets from 0x037FE50E up to 0x037FE51F;
                    // 0x037FE520 gives 18 and is allowed, and lower addresses wrap high.
                    if ((target & 0xFFFFFFFE) - 0x037FE50E < 18)
                        throw Recomp.JumpError("FUN_037FE50C", 0x037FE51C, target);
                    link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                // As in FUN_037FE378, CPSR bit 5 takes bit 0 of the popped R14, so an odd return
                // address selects Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
