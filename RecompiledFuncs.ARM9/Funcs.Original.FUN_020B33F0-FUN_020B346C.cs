/*
 * Two routines that update entries in indexed tables and a record's flag word, while keeping the
 * call, stack, flag and cycle bookkeeping of the translated ARM code. FUN_020B33F0 takes an index
 * in R0 and tests bit 0 of a halfword at offset index × 56. When the bit is set, it calls
 * FUN_020187F4, FUN_020B333C and FUN_020B346C in turn, then sets bit 10 of the word at +0x3C of a
 * 192-byte record and calls FUN_0202620C. When the bit is clear, it clears bit 10 of that word and
 * calls FUN_0202620C. FUN_020B346C stores R1 into the record's word at +0x34 when the value
 * changes, and calls FUN_0202620C only if bit 10 is set. Both functions push registers on the
 * emulated stack and pop them on exit, and resume numbers let a pending resume address re-enter at
 * the step after a call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using MemFun = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Stages run in sequence, each testing resume and then advancing it. A pending resume
            /// at any return point runs only the stages from that point onward.
            /// </summary>
            public static void FUN_020B33F0(RecompContext ctx)
            {
                NoteEntry(0x020B33F0);
                // The caller's return address with the Thumb bit cleared. Each epilogue compares
                // the popped LR against it to tell a plain return from any other jump.
                uint lr_1 = ctx.R14 & ~1u;
                int resume = 0;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020B3414)) resume = 1;
                    else if (TakePendingResume(0x020B341E)) resume = 2;
                    else if (TakePendingResume(0x020B342E)) resume = 3;
                    else if (TakePendingResume(0x020B343E)) resume = 4;
                    else if (TakePendingResume(0x020B3440)) resume = 5;
                    else if (TakePendingResume(0x020B3454)) resume = 6;
                }
                // Resume 0 is a fresh entry: the entry fetches are charged, the scheduler handles
                // any due events, and the prologue runs.
                if (resume == 0)
                {
                    Scheduler.Cycles += FetchCycles(0x020B33E0, 8, true) + FetchCycles(0x020B3400, 2, true);
                    NoteBlock(ctx, 0x020B33F0);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B33F0);
                    // Pushes R4, R5, R6 and LR as four words below SP and moves SP down by 16.
                    // Both epilogues pop the same layout.
                    uint sp_2 = ctx.R13;
                    uint sp_3 = sp_2 - 16;
                    MemFun.Write32(sp_3, ctx.R4);
                    MemFun.Write32(sp_3 + 4, ctx.R5);
                    MemFun.Write32(sp_3 + 8, ctx.R6);
                    MemFun.Write32(sp_3 + 12, ctx.R14);
                    Scheduler.Cycles -= SequentialSaving(sp_3, 4, true);
                    ctx.R13 = sp_2 - 16;
                    // R5 keeps the incoming index, and R4 becomes index × 56, the byte offset into
                    // the tables at 0x021A8048, 0x021A805C and 0x021A8064. For index 2, R4 = 112.
                    ctx.R5 = ctx.R0;
                    ctx.R0 = 56;
                    uint r0_5 = ctx.R5;
                    uint r1_2 = 0;
                    uint r0_6 = r0_5 + r1_2;
                    // Adding zero reproduces the flags of a register move, so V is always false
                    // here.
                    ctx.V = (int)((r0_5 ^ r0_6) & (r1_2 ^ r0_6)) < 0;
                    ctx.R4 = r0_6;
                    uint r0_7 = ctx.R0 * ctx.R4;
                    ctx.R4 = r0_7;
                    Scheduler.Cycles += ReadWordCycles(0x020B3458);
                    ctx.R0 = 0x021A8048;
                    ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R4);
                    // Shifting left and then right by 31 keeps only bit 0 of the halfword. Z is
                    // set when that bit is clear, and C takes bit 30 of the left-shifted value,
                    // which is the last bit shifted out.
                    ctx.R0 = ctx.R0 << 31;
                    uint r0_12 = ctx.R0 >> 31;
                    ctx.Z = r0_12 == 0;
                    ctx.C = (ctx.R0 & 0x40000000) != 0;
                    ctx.R0 = r0_12;
                    // A clear bit 0 jumps straight to the clearing stage (resume 5) and skips the
                    // whole call chain.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += JumpCycles(0x020B3440, true);
                        resume = 5;
                    }
                    else
                    {
                        Scheduler.Cycles += FetchCycles(0x020B3400, 8, true);
                        Scheduler.Cycles += ReadWordCycles(0x020B345C);
                        // R6 keeps the base so that the word at R6+R4 can be reloaded after the
                        // calls. Here that word times 50 goes in R0 and the word at 0x021A805C+R4
                        // goes in R1 as the arguments to FUN_020187F4.
                        ctx.R6 = 0x021A8064;
                        ctx.R0 = 50;
                        ctx.R1 = Loads.Word(ctx.R6 + ctx.R4);
                        uint r0_13 = ctx.R1 * ctx.R0;
                        ctx.R0 = r0_13;
                        ctx.N = (int)r0_13 < 0;
                        ctx.Z = r0_13 == 0;
                        Scheduler.Cycles += ReadWordCycles(0x020B3460);
                        ctx.R1 = 0x021A805C;
                        ctx.R1 = Loads.Word(ctx.R1 + ctx.R4);
                        Scheduler.Cycles += JumpCycles(0x020187F4, false);
                        // LR gets the return point with bit 0 set, marking a Thumb return, and
                        // PushActiveCall/PopActiveCall bracket the call with the same address.
                        ctx.R14 = 0x020B3415;
                        PushActiveCall(0x020B3414);
                        Funcs.FUN_020187F4(ctx);
                        PopActiveCall();
                        // If an unwind is in progress and does not resume at this return point,
                        // the function returns at once, without its epilogue.
                        if (IsUnwinding && !TryResumeAt(0x020B3414)) return;
                        resume = 1;
                    }
                }
                if (resume == 1)
                {
                    Scheduler.Cycles += FetchCycles(0x020B3400, 5, true);
                    // The result of FUN_020187F4 goes to R2, the index to R0 and zero to R1 as the
                    // arguments for FUN_020B333C.
                    ctx.R2 = ctx.R0;
                    uint r0_20 = ctx.R5;
                    uint r1_18 = 0;
                    uint r0_21 = r0_20 + r1_18;
                    ctx.C = r0_21 < r0_20;
                    ctx.V = (int)((r0_20 ^ r0_21) & (r1_18 ^ r0_21)) < 0;
                    ctx.R0 = r0_21;
                    uint r1_21 = 0;
                    ctx.N = (int)r1_21 < 0;
                    ctx.Z = r1_21 == 0;
                    ctx.R1 = r1_21;
                    Scheduler.Cycles += JumpCycles(0x020B333C, true);
                    ctx.R14 = 0x020B341F;
                    PushActiveCall(0x020B341E);
                    Funcs.FUN_020B333C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B341E)) return;
                    resume = 2;
                }
                if (resume == 2)
                {
                    Scheduler.Cycles += FetchCycles(0x020B3400, 1, true) + FetchCycles(0x020B3420, 7, true);
                    ctx.R0 = 192;
                    Scheduler.Cycles += ReadWordCycles(0x020B3464);
                    ctx.R1 = 0x021A812C;
                    uint r0_31 = ctx.R5 * ctx.R0;
                    ctx.R0 = r0_31;
                    // R5 becomes the record address 0x021A812C + index × 192; for index 2 this is
                    // 0x021A82AC. Stages 3 and 4 use R5 as this pointer.
                    ctx.R5 = ctx.R1 + ctx.R0;
                    // The word at R6+R4 is reloaded rather than kept from before the calls, and it
                    // goes in R1 with the record in R0 to FUN_020B346C.
                    ctx.R1 = Loads.Word(ctx.R6 + ctx.R4);
                    uint r0_34 = ctx.R5;
                    uint r1_29 = 0;
                    uint r0_35 = r0_34 + r1_29;
                    ctx.N = (int)r0_35 < 0;
                    ctx.Z = r0_35 == 0;
                    ctx.C = r0_35 < r0_34;
                    ctx.V = (int)((r0_34 ^ r0_35) & (r1_29 ^ r0_35)) < 0;
                    ctx.R0 = r0_35;
                    Scheduler.Cycles += JumpCycles(0x020B346C, true);
                    ctx.R14 = 0x020B342F;
                    PushActiveCall(0x020B342E);
                    Funcs.FUN_020B346C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B342E)) return;
                    resume = 3;
                }
                if (resume == 3)
                {
                    Scheduler.Cycles += FetchCycles(0x020B3420, 8, true);
                    ctx.R0 = 1;
                    // Sets bit 10 (1 << 10 = 0x400) of the flag word at +0x3C only after
                    // FUN_020B346C has run, then passes the record to FUN_0202620C.
                    ctx.R1 = Loads.Word(ctx.R5 + 0x3C);
                    ctx.R0 = ctx.R0 << 10;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    MemFun.Write32(ctx.R5 + 0x3C, ctx.R0);
                    uint r0_44 = ctx.R5;
                    uint r1_36 = 0;
                    uint r0_45 = r0_44 + r1_36;
                    ctx.N = (int)r0_45 < 0;
                    ctx.Z = r0_45 == 0;
                    ctx.C = r0_45 < r0_44;
                    ctx.V = (int)((r0_44 ^ r0_45) & (r1_36 ^ r0_45)) < 0;
                    ctx.R0 = r0_45;
                    Scheduler.Cycles += JumpCycles(0x0202620C, true);
                    ctx.R14 = 0x020B343F;
                    PushActiveCall(0x020B343E);
                    Funcs.FUN_0202620C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B343E)) return;
                    resume = 4;
                }
                if (resume == 4)
                {
                    // Pops R4–R6 and the return address from the prologue's layout and moves SP
                    // back up by 16.
                    Scheduler.Cycles += 1L + FetchCycles(0x020B3420, 1, true);
                    uint sp_34 = ctx.R13;
                    uint sp_35 = sp_34;
                    ctx.R4 = MemFun.Read32(sp_35);
                    ctx.R5 = MemFun.Read32(sp_35 + 4);
                    ctx.R6 = MemFun.Read32(sp_35 + 8);
                    uint lr_37 = MemFun.Read32(sp_35 + 12);
                    Scheduler.Cycles -= SequentialSaving(sp_35, 4, false);
                    ctx.R13 = sp_34 + 16;
                    Scheduler.Cycles += JumpCycles(lr_37, (lr_37 & 1) != 0);
                    // A popped address equal to the entry LR is a plain return. The value
                    // 0x020B3440 re-enters the clearing stage, and any other address inside this
                    // function throws JumpError. An address outside the function goes through
                    // IndirectJump and then TailJump with the saved R14 and entry LR.
                    if ((lr_37 & ~(uint)1) != lr_1)
                    {
                        if ((lr_37 & ~(uint)1) == 0x020B3440)
                        {
                            resume = 5;
                        }
                        else
                        {
                            if ((lr_37 & ~(uint)1) >= 0x020B33F2 && (lr_37 & ~(uint)1) <= 0x020B346B) throw JumpError("FUN_020B33F0", 0x020B343E, lr_37);
                            uint lrbkp;
                            lrbkp = ctx.R14;
                            IndirectJump(ctx, lr_37);
                            TailJump(ctx, lrbkp, lr_1);
                        }
                    }
                    // resume is still 4 after a plain return or after the tail jump, and only then
                    // is the stage-4 exit taken. Resume 5 falls through to the loop below.
                    if (resume == 4)
                    {
                        // The CPSR Thumb bit (0x20) is rebuilt from bit 0 of the return address
                        // before returning to the caller.
                        ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((lr_37 & 1) << 5), 0xff);
                        return;
                    }
                }
                uint lr_61;
                // The loop lets a popped address of 0x020B3440 run the clearing stage again
                // without recursion. Every other outcome breaks out to the final CPSR write.
                while (true)
                {
                    if (resume == 5)
                    {
                        // On the direct path from the bit test, R5 still holds the index, because
                        // the step that turns it into a record pointer never ran. With resume 6
                        // this block is skipped and only the epilogue runs.
                        Scheduler.Cycles += FetchCycles(0x020B3440, 10, true);
                        ctx.R0 = 192;
                        Scheduler.Cycles += ReadWordCycles(0x020B3464);
                        ctx.R1 = 0x021A812C;
                        uint r0_50 = ctx.R5 * ctx.R0;
                        ctx.R0 = r0_50;
                        uint r0_51 = ctx.R1;
                        uint r1_44 = ctx.R0;
                        uint r0_55 = r0_51 + r1_44;
                        ctx.C = r0_55 < r0_51;
                        ctx.V = (int)((r0_51 ^ r0_55) & (r1_44 ^ r0_55)) < 0;
                        ctx.R0 = r0_55;
                        ctx.R2 = Loads.Word(ctx.R0 + 0x3C);
                        Scheduler.Cycles += ReadWordCycles(0x020B3468);
                        // The mask 0xFFFFFBFF clears only bit 10, the bit the other path sets. The
                        // record stays in R0 as the argument to FUN_0202620C.
                        ctx.R1 = 0xFFFFFBFF;
                        uint r1_46 = ctx.R1 & ctx.R2;
                        ctx.N = (int)r1_46 < 0;
                        ctx.Z = r1_46 == 0;
                        ctx.R1 = r1_46;
                        MemFun.Write32(ctx.R0 + 0x3C, ctx.R1);
                        Scheduler.Cycles += JumpCycles(0x0202620C, true);
                        ctx.R14 = 0x020B3455;
                        PushActiveCall(0x020B3454);
                        Funcs.FUN_0202620C(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x020B3454)) return;
                    }
                    // This epilogue serves the clearing stage and resume 6, and pops the same four
                    // words as the stage-4 exit.
                    Scheduler.Cycles += 1L + FetchCycles(0x020B3440, 1, true);
                    uint sp_58 = ctx.R13;
                    uint sp_59 = sp_58;
                    ctx.R4 = MemFun.Read32(sp_59);
                    ctx.R5 = MemFun.Read32(sp_59 + 4);
                    ctx.R6 = MemFun.Read32(sp_59 + 8);
                    lr_61 = MemFun.Read32(sp_59 + 12);
                    Scheduler.Cycles -= SequentialSaving(sp_59, 4, false);
                    ctx.R13 = sp_58 + 16;
                    Scheduler.Cycles += JumpCycles(lr_61, (lr_61 & 1) != 0);
                    if ((lr_61 & ~(uint)1) != lr_1)
                    {
                        if ((lr_61 & ~(uint)1) == 0x020B3440)
                        {
                            resume = 5;
                            continue;
                        }
                        if ((lr_61 & ~(uint)1) >= 0x020B33F2 && (lr_61 & ~(uint)1) <= 0x020B346B) throw JumpError("FUN_020B33F0", 0x020B3454, lr_61);
                        uint lrbkp;
                        lrbkp = ctx.R14;
                        IndirectJump(ctx, lr_61);
                        TailJump(ctx, lrbkp, lr_1);
                    }
                    break;
                }
                // Reached only through the break, after lr_61 has been popped and any tail jump
                // has returned.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((lr_61 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Takes a record pointer in R0 and a value in R1. If the word at +0x34 already equals
            /// R1 nothing is written; otherwise it is overwritten and, when bit 10 of the word at
            /// +0x3C is set, FUN_0202620C is called with the record still in R0.
            /// </summary>
            public static void FUN_020B346C(RecompContext ctx)
            {
                NoteEntry(0x020B346C);
                uint lr_1 = ctx.R14 & ~1u;
                // The only resume point is the return from FUN_0202620C, and a pending resume
                // there skips straight to the epilogue.
                if (!HasPendingResume || !TakePendingResume(0x020B3482))
                {
                    Scheduler.Cycles += FetchCycles(0x020B3460, 4, true);
                    NoteBlock(ctx, 0x020B346C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B346C);
                    uint sp_1 = ctx.R13;
                    // Pushes R3 and LR as two words, so SP moves down by 8. R3 is only saved and
                    // restored.
                    uint sp_2 = sp_1 - 8;
                    MemFun.Write32(sp_2, ctx.R3);
                    MemFun.Write32(sp_2 + 4, ctx.R14);
                    Scheduler.Cycles -= SequentialSaving(sp_2, 2, true);
                    ctx.R13 = sp_1 - 8;
                    ctx.R2 = Loads.Word(ctx.R0 + 0x34);
                    uint r2_3 = ctx.R2;
                    uint r1_2 = ctx.R1;
                    // Computes the flags of an ARM CMP: Z on equality, C when R2 ≥ R1 unsigned (no
                    // borrow), and V on signed overflow of R2 − R1.
                    uint s_3 = r2_3 - r1_2;
                    ctx.N = (int)s_3 < 0;
                    ctx.Z = s_3 == 0;
                    ctx.C = r2_3 >= r1_2;
                    ctx.V = (int)((r2_3 ^ r1_2) & (r2_3 ^ s_3)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += JumpCycles(0x020B3482, true);
                    }
                    else
                    {
                        Scheduler.Cycles += FetchCycles(0x020B3460, 5, true);
                        // The new value is stored before the flag test, so it is written whether
                        // or not the call follows.
                        MemFun.Write32(ctx.R0 + 0x34, ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R0 + 0x3C);
                        // Shifting left by 21 and then right by 31 isolates bit 10. A flag word of
                        // 0x400 gives 1 and the call runs; 0x3FF gives 0 and the call is skipped.
                        ctx.R1 = ctx.R1 << 21;
                        uint r1_5 = ctx.R1 >> 31;
                        ctx.N = (int)r1_5 < 0;
                        ctx.Z = r1_5 == 0;
                        ctx.C = (ctx.R1 & 0x40000000) != 0;
                        ctx.R1 = r1_5;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += JumpCycles(0x020B3482, true);
                        }
                        else
                        {
                            Scheduler.Cycles += FetchCycles(0x020B3460, 1, true) + FetchCycles(0x020B3480, 1, true);
                            Scheduler.Cycles += JumpCycles(0x0202620C, true);
                            ctx.R14 = 0x020B3483;
                            PushActiveCall(0x020B3482);
                            Funcs.FUN_0202620C(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B3482)) return;
                        }
                    }
                }
                uint lr_13;
                // The loop repeats only when the popped address is this function's own return
                // point 0x020B3482, which runs the epilogue again.
                while (true)
                {
                    Scheduler.Cycles += 1L + FetchCycles(0x020B3480, 1, true);
                    uint sp_10 = ctx.R13;
                    uint sp_11 = sp_10;
                    ctx.R3 = MemFun.Read32(sp_11);
                    lr_13 = MemFun.Read32(sp_11 + 4);
                    Scheduler.Cycles -= SequentialSaving(sp_11, 2, false);
                    ctx.R13 = sp_10 + 8;
                    Scheduler.Cycles += JumpCycles(lr_13, (lr_13 & 1) != 0);
                    if ((lr_13 & ~(uint)1) != lr_1)
                    {
                        if ((lr_13 & ~(uint)1) == 0x020B3482) continue;
                        if ((lr_13 & ~(uint)1) >= 0x020B346E && (lr_13 & ~(uint)1) <= 0x020B3483) throw JumpError("FUN_020B346C", 0x020B3482, lr_13);
                        uint lrbkp;
                        lrbkp = ctx.R14;
                        IndirectJump(ctx, lr_13);
                        TailJump(ctx, lrbkp, lr_1);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((lr_13 & 1) << 5), 0xff);
            }
        }
    }
}
