/*
 * Implements one emulated ARM routine, split across entry and continuation methods, that picks one
 * of four 50-byte entries in a table at offset 572 from a base read through a fixed literal. It
 * then fills that entry from the structure in R10 and a counted run of elements located at R9.
 * FUN_027F559C saves R3–R11 and R14 in a 40-byte frame. FUN_027F561C and static_2_027F55DC then
 * scan the entries, with R5 as index and R4 as entry pointer, tracking candidates in R6, R7 and
 * R8. FUN_027F561C or static_2_027F563C fills the chosen entry, FUN_027F56B8 and static_2_027F56A0
 * copy the run element by element, and FUN_027F56B8 or static_2_027F56D4 pops the frame and
 * returns. State passes between methods through ctx registers and emulated memory, so each
 * register's role must stay the same across all of them.
 */
namespace RecompiledFuncs.ARM7;

using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0, R1 and R2 as inputs and moves them to R11, R10 and R9 so they survive the
        /// calls that follow. It gets a value from FUN_027EB898 with R0 = R9 + 1. When that value
        /// is above 32 it returns at once without scanning; otherwise it seeds the scan state and
        /// continues into FUN_027F561C.
        /// </summary>
        public static void FUN_027F559C(RecompContext ctx)
        {
            Recomp.NoteEntry(41899420);
            uint lr = ctx.R14 & ~1u;
            uint sp;
            uint sp_28;
            // When resuming at the return point of the FUN_027EB898 call, this skips the prologue
            // and the call. The resume key is the same value later placed in R14 as the return
            // address.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41899456))
            {
                Scheduler.Cycles += 54;
                // Cycles are charged before the block runs, and once they reach the next scheduled
                // event, pending events are handled before the block's work.
                Recomp.NoteBlock(ctx, 41899420); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899420); }
                sp = ctx.R13;
                // The frame holds ten words: R3–R11, then R14 at offset 36. static_2_027F56D4 and
                // FUN_027F56B8 read them back in the same order from the final R13, so the layout
                // and the 40-byte size must match on both sides.
                sp_28 = sp - 40;
                Memory.Write32(sp_28, ctx.R3);
                Memory.Write32(sp_28+4, ctx.R4);
                Memory.Write32(sp_28+8, ctx.R5);
                Memory.Write32(sp_28+12, ctx.R6);
                Memory.Write32(sp_28+16, ctx.R7);
                Memory.Write32(sp_28+20, ctx.R8);
                Memory.Write32(sp_28+24, ctx.R9);
                Memory.Write32(sp_28+28, ctx.R10);
                Memory.Write32(sp_28+32, ctx.R11);
                Memory.Write32(sp_28+36, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_28, 10);
                ctx.R13 = sp - 40;
                // R3 gets a pointer loaded from a fixed literal, and one more load through it
                // gives the base. R4 = base + 572 is the first of the four entries scanned later.
                ctx.R3 = Loads.Word(41899740);
                ctx.R9 = ctx.R2;
                ctx.R2 = Loads.Word(ctx.R3);
                ctx.R11 = ctx.R0;
                ctx.R0 = ctx.R9 + 1;
                ctx.R10 = ctx.R1;
                ctx.R4 = ctx.R2 + 572;
                Scheduler.Cycles += 22;
                // R14 is set to the return point before the call so that an unwinding callee can
                // resume here. TryResumeAt then decides whether the rest of the body runs now or
                // this method returns.
                ctx.R14 = 41899456;
                Recomp.PushActiveCall(41899456);
                Funcs.FUN_027EB898(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899456)) { return; }
            }
            Scheduler.Cycles += 8;
            uint var_r0 = ctx.R0;
            uint var_20 = 32;
            // Unsigned compare of the returned value with 32; C set and Z clear means strictly
            // greater, so 33 takes the early exit and 32 falls through. The NZCV updates mirror an
            // ARM CMP, with V set on signed overflow of the subtraction.
            uint result = var_r0 - var_20;
            ctx.N = ((int)result) < 0;
            ctx.Z = result == 0;
            ctx.C = var_r0 >= var_20;
            ctx.V = unchecked((((int)((var_r0 ^ var_20) & (var_r0 ^ result))) < 0));
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 22;
                uint var_r14 = ctx.R14;
                // The early exit pops the frame and returns without touching any entry.
                Funcs.static_2_027F56D4(ctx);
                Recomp.TailJump(ctx, var_r14, lr);
                return;
            }
            Scheduler.Cycles += 20;
            // Seeds the scan. R5 is the entry index starting at 0. R6 and R7 start at 4, meaning
            // no empty entry and no replaceable entry has been seen yet. R8 = 1024 is the starting
            // bound for the smallest halfword at offset 48.
            ctx.R6 = 4;
            ctx.R7 = ctx.R6;
            ctx.R8 = 1024;
            ctx.R5 = 0;
            Scheduler.Cycles += 22;
            uint var_r14_2 = ctx.R14;
            Funcs.FUN_027F561C(ctx);
            Recomp.TailJump(ctx, var_r14_2, lr);
        }
        
        /// <summary>
        /// One scan pass over the entry at R4 (index R5). An entry whose first halfword is 0 is
        /// recorded in R6 as empty. Otherwise FUN_027EAFF8 compares the entry's offset 6 against
        /// R10 + 36, and a nonzero result picks this entry at once through static_2_027F563C.
        /// </summary>
        public static void static_2_027F55DC(RecompContext ctx)
        {
            Recomp.NoteEntry(41899484);
            uint lr = ctx.R14 & ~1u;
            // Resume keys lead to the matching labels inside the pass, so a resumed pass continues
            // at the step where it stopped.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41899508)) { goto L_027F55E8; }
                if (Recomp.TakePendingResume(41899536)) { goto L_027F5600; }
                if (Recomp.TakePendingResume(41899540)) { goto L_027F5604; }
            }
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 41899484); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899484); }
            ctx.R0 = Loads.Halfword(ctx.R4);
            uint var_r0 = ctx.R0;
            uint var_0 = 0;
            uint result = var_r0 - var_0;
            ctx.N = ((int)result) < 0;
            ctx.Z = result == 0;
            ctx.C = var_r0 >= var_0;
            ctx.V = unchecked((((int)((var_r0 ^ var_0) & (var_r0 ^ result))) < 0));
            // Empty entries skip the comparison. Because every empty entry overwrites R6, the
            // highest-indexed one wins; with entries 1 and 3 empty, R6 ends as 3.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F5600;
            }
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R4 + 6;
            ctx.R1 = ctx.R10 + 36;
            Scheduler.Cycles += 22;
            ctx.R14 = 41899508;
            Recomp.PushActiveCall(41899508);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899508)) { return; }
            L_027F55E8:
            Scheduler.Cycles += 8;
            uint var_r0_2 = ctx.R0;
            uint var_4 = 0;
            uint result_2 = var_r0_2 - var_4;
            ctx.N = ((int)result_2) < 0;
            ctx.Z = result_2 == 0;
            ctx.C = var_r0_2 >= var_4;
            ctx.V = unchecked((((int)((var_r0_2 ^ var_4) & (var_r0_2 ^ result_2))) < 0));
            // A nonzero result means this entry matches. R5 still holds its index, which
            // static_2_027F563C turns into the entry address.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                uint var_r14 = ctx.R14;
                Funcs.static_2_027F563C(ctx);
                Recomp.TailJump(ctx, var_r14, lr);
                return;
            }
            Scheduler.Cycles += 22;
            ctx.R0 = Loads.Halfword(ctx.R4 + 48);
            uint var_r0_4 = ctx.R0;
            uint var_r8 = ctx.R8;
            uint result_3 = var_r0_4 - var_r8;
            ctx.N = ((int)result_3) < 0;
            ctx.Z = result_3 == 0;
            ctx.C = var_r0_4 >= var_r8;
            ctx.V = unchecked((((int)((var_r0_4 ^ var_r8) & (var_r0_4 ^ result_3))) < 0));
            // Only values strictly below R8 replace the candidate. With the starting bound 1024,
            // an entry whose offset-48 value is 1024 or more is never picked, and ties keep the
            // earlier index. For example, values 700, 300, 300, 900 leave R7 = 1 and R8 = 300.
            if (!ctx.C) { ctx.R8 = ctx.R0; }
            if (!ctx.C) { ctx.R7 = ctx.R5; }
            Scheduler.Cycles += 22;
            goto L_027F5604;
            L_027F5600:
            Scheduler.Cycles += 4;
            ctx.R6 = ctx.R5;
            L_027F5604:
            Scheduler.Cycles += 8;
            // Steps to the next entry: index plus one and pointer plus the 50-byte stride.
            ctx.R5 = ctx.R5 + 1;
            ctx.R4 = ctx.R4 + 50;
            Funcs.FUN_027F561C(ctx);
        }
        
        /// <summary>
        /// Loop test and choice. While R5 &lt; 4 it runs another pass. After four passes it picks
        /// the last empty entry if R6 ≠ 4, else the candidate in R7. If both are still 4, it
        /// returns without writing. The chosen index in R5 then flows into the fill at L_027F563C.
        /// </summary>
        public static void FUN_027F561C(RecompContext ctx)
        {
            Recomp.NoteEntry(41899548);
            uint lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41899580)) { goto L_027F563C; }
                if (Recomp.TakePendingResume(41899620)) { goto L_027F5658; }
                if (Recomp.TakePendingResume(41899656)) { goto L_027F56A0; }
                if (Recomp.TakePendingResume(41899664)) { goto L_027F56A8; }
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 41899548); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899548); }
            uint var_r5 = ctx.R5;
            uint var_4 = 4;
            uint result = var_r5 - var_4;
            ctx.N = ((int)result) < 0;
            ctx.Z = result == 0;
            ctx.C = var_r5 >= var_4;
            ctx.V = unchecked((((int)((var_r5 ^ var_4) & (var_r5 ^ result))) < 0));
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                uint var_r14 = ctx.R14;
                Funcs.static_2_027F55DC(ctx);
                Recomp.TailJump(ctx, var_r14, lr);
                return;
            }
            Scheduler.Cycles += 12;
            uint var_r6 = ctx.R6;
            uint var_4_2 = 4;
            uint result_2 = var_r6 - var_4_2;
            ctx.N = ((int)result_2) < 0;
            ctx.Z = result_2 == 0;
            ctx.C = var_r6 >= var_4_2;
            ctx.V = unchecked((((int)((var_r6 ^ var_4_2) & (var_r6 ^ result_2))) < 0));
            // The same flags guard both the move and the branch, mirroring ARM conditional
            // execution.
            if (!ctx.Z) { ctx.R5 = ctx.R6; }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 8;
                uint var_r7 = ctx.R7;
                uint var_4_3 = 4;
                uint result_3 = var_r7 - var_4_3;
                ctx.N = ((int)result_3) < 0;
                ctx.Z = result_3 == 0;
                ctx.C = var_r7 >= var_4_3;
                ctx.V = unchecked((((int)((var_r7 ^ var_4_3) & (var_r7 ^ result_3))) < 0));
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    uint var_r14_2 = ctx.R14;
                    // With no empty entry and no candidate below 1024, this restores the frame and
                    // returns, leaving the table unchanged.
                    Funcs.static_2_027F56D4(ctx);
                    Recomp.TailJump(ctx, var_r14_2, lr);
                    return;
                }
                Scheduler.Cycles += 4;
                ctx.R5 = ctx.R7;
            }
            L_027F563C:
            Scheduler.Cycles += 44;
            ctx.R0 = Loads.Word(41899740);
            ctx.R2 = 50;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R2);
            // Entry address = base + 572 + index × 50; index 2 gives offset 100, so R7 = base +
            // 672. R5 keeps base + 572 and R4 the offset, so the write at R5 + R4 lands on offset
            // 0 of the same entry.
            uint var_r5_2 = ctx.R5 * ctx.R2;
            ctx.R4 = var_r5_2;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R6 = 0;
            ctx.R5 = ctx.R0 + 572;
            ctx.R7 = ctx.R5 + ctx.R4;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R7;
            Scheduler.Cycles += 4;
            ctx.R14 = 41899620;
            Recomp.PushActiveCall(41899620);
            // FUN_037FE7CC gets R0 = 0 and R1 = the entry. R6 is zeroed here and later serves as
            // the copy index in FUN_027F56B8, so the code relies on these calls leaving R6
            // unchanged.
            Funcs.FUN_037FE7CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899620)) { return; }
            L_027F5658:
            Scheduler.Cycles += 80;
            ctx.R0 = 1024;
            // Fills the entry: offset 48 gets 1024, offset 0 the low byte of the halfword at R10 +
            // 18, and offset 2 the low 16 bits of the R0 argument kept in R11. While offset 48
            // stays 1024, a later scan cannot choose this entry as a replacement.
            Memory.Write16(ctx.R7 + 48, (ushort)(ctx.R0));
            ctx.R1 = Loads.Halfword(ctx.R10 + 18);
            ctx.R0 = ctx.R7 + 6;
            ctx.R1 = ctx.R1 & 255;
            Memory.Write16(ctx.R5 + ctx.R4, (ushort)(ctx.R1));
            Memory.Write16(ctx.R7 + 2, (ushort)(ctx.R11));
            ctx.R1 = ctx.R10 + 36;
            Scheduler.Cycles += 22;
            ctx.R14 = 41899656;
            Recomp.PushActiveCall(41899656);
            // FUN_027EAC68 gets the entry's offset 6 as R0 and R10 + 36 as R1, the same pair the
            // scan compares through FUN_027EAFF8.
            Funcs.FUN_027EAC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899656)) { return; }
            L_027F56A0:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R9 + 1;
            Scheduler.Cycles += 22;
            ctx.R14 = 41899664;
            Recomp.PushActiveCall(41899664);
            // Calls FUN_027EB898 with the same argument the entry test checked against 32. The
            // result, truncated to 16 bits, is stored at offset 12 as the copy count.
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899664)) { return; }
            L_027F56A8:
            Scheduler.Cycles += 30;
            Memory.Write16(ctx.R7 + 12, (ushort)(ctx.R0));
            // The source starts at R9 + 2 and the destination at entry offset 14; element i goes
            // from R5 + i to R4 + i.
            ctx.R5 = ctx.R9 + 2;
            ctx.R4 = ctx.R7 + 14;
            Scheduler.Cycles += 22;
            uint var_r14_3 = ctx.R14;
            Funcs.FUN_027F56B8(ctx);
            Recomp.TailJump(ctx, var_r14_3, lr);
        }
        
        /// <summary>
        /// Runs the same fill sequence as L_027F563C in FUN_027F561C, entered directly when the
        /// scan finds a matching entry whose index is in R5. A change to the fill must be made in
        /// both places.
        /// </summary>
        public static void static_2_027F563C(RecompContext ctx)
        {
            Recomp.NoteEntry(41899580);
            uint lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41899620)) { goto L_027F5658; }
                if (Recomp.TakePendingResume(41899656)) { goto L_027F56A0; }
                if (Recomp.TakePendingResume(41899664)) { goto L_027F56A8; }
            }
            Scheduler.Cycles += 44;
            Recomp.NoteBlock(ctx, 41899580); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899580); }
            ctx.R0 = Loads.Word(41899740);
            ctx.R2 = 50;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R2);
            uint var_r5 = ctx.R5 * ctx.R2;
            ctx.R4 = var_r5;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R6 = 0;
            ctx.R5 = ctx.R0 + 572;
            ctx.R7 = ctx.R5 + ctx.R4;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R7;
            Scheduler.Cycles += 4;
            ctx.R14 = 41899620;
            Recomp.PushActiveCall(41899620);
            Funcs.FUN_037FE7CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899620)) { return; }
            L_027F5658:
            Scheduler.Cycles += 80;
            ctx.R0 = 1024;
            Memory.Write16(ctx.R7 + 48, (ushort)(ctx.R0));
            ctx.R1 = Loads.Halfword(ctx.R10 + 18);
            ctx.R0 = ctx.R7 + 6;
            ctx.R1 = ctx.R1 & 255;
            Memory.Write16(ctx.R5 + ctx.R4, (ushort)(ctx.R1));
            Memory.Write16(ctx.R7 + 2, (ushort)(ctx.R11));
            ctx.R1 = ctx.R10 + 36;
            Scheduler.Cycles += 22;
            ctx.R14 = 41899656;
            Recomp.PushActiveCall(41899656);
            Funcs.FUN_027EAC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899656)) { return; }
            L_027F56A0:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R9 + 1;
            Scheduler.Cycles += 22;
            ctx.R14 = 41899664;
            Recomp.PushActiveCall(41899664);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899664)) { return; }
            L_027F56A8:
            Scheduler.Cycles += 30;
            Memory.Write16(ctx.R7 + 12, (ushort)(ctx.R0));
            ctx.R5 = ctx.R9 + 2;
            ctx.R4 = ctx.R7 + 14;
            Scheduler.Cycles += 22;
            uint var_r14 = ctx.R14;
            Funcs.FUN_027F56B8(ctx);
            Recomp.TailJump(ctx, var_r14, lr);
        }
        
        /// <summary>
        /// Copy step for element R6. FUN_027EB898 is called with R5 + R6, and its result becomes R1
        /// for FUN_027EB86C, called with R0 = R4 + R6. R6 is then advanced before the bound test
        /// runs again.
        /// </summary>
        public static void static_2_027F56A0(RecompContext ctx)
        {
            Recomp.NoteEntry(41899680);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41899688)) { goto L_027F56A8; }
                if (Recomp.TakePendingResume(41899700)) { goto L_027F56B8; }
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 41899680); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899680); }
            ctx.R0 = ctx.R5 + ctx.R6;
            Scheduler.Cycles += 22;
            ctx.R14 = 41899688;
            Recomp.PushActiveCall(41899688);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899688)) { return; }
            L_027F56A8:
            Scheduler.Cycles += 12;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R4 + ctx.R6;
            Scheduler.Cycles += 22;
            ctx.R14 = 41899700;
            Recomp.PushActiveCall(41899700);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899700)) { return; }
            L_027F56B8:
            Scheduler.Cycles += 4;
            ctx.R6 = ctx.R6 + 1;
            Funcs.FUN_027F56B8(ctx);
        }
        
        /// <summary>
        /// Loop bound test and epilogue. The bound is reread from offset 12 on each test: a count
        /// of 3 runs elements 0, 1 and 2, and a count of 0 copies nothing. Afterwards offsets 46
        /// and 4 get the halfwords at R10 + 52 and R10 + 54, and the frame from FUN_027F559C is
        /// popped.
        /// </summary>
        public static void FUN_027F56B8(RecompContext ctx)
        {
            Recomp.NoteEntry(41899704);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 41899704); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899704); }
            ctx.R0 = Loads.Halfword(ctx.R7 + 12);
            uint var_r6 = ctx.R6;
            uint var_r0 = ctx.R0;
            uint result = var_r6 - var_r0;
            ctx.N = ((int)result) < 0;
            ctx.Z = result == 0;
            ctx.C = var_r6 >= var_r0;
            ctx.V = unchecked((((int)((var_r6 ^ var_r0) & (var_r6 ^ result))) < 0));
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                uint var_r14_3 = ctx.R14;
                Funcs.static_2_027F56A0(ctx);
                Recomp.TailJump(ctx, var_r14_3, lr);
                return;
            }
            Scheduler.Cycles += 58;
            ctx.R0 = Loads.Halfword(ctx.R10 + 52);
            Memory.Write16(ctx.R7 + 46, (ushort)(ctx.R0));
            ctx.R0 = Loads.Halfword(ctx.R10 + 54);
            Memory.Write16(ctx.R7 + 4, (ushort)(ctx.R0));
            uint var_sp = ctx.R13;
            uint sp_1C = var_sp;
            ctx.R3 = Memory.Read32(sp_1C);
            ctx.R4 = Memory.Read32(sp_1C+4);
            ctx.R5 = Memory.Read32(sp_1C+8);
            ctx.R6 = Memory.Read32(sp_1C+12);
            ctx.R7 = Memory.Read32(sp_1C+16);
            ctx.R8 = Memory.Read32(sp_1C+20);
            ctx.R9 = Memory.Read32(sp_1C+24);
            ctx.R10 = Memory.Read32(sp_1C+28);
            ctx.R11 = Memory.Read32(sp_1C+32);
            ctx.R14 = Memory.Read32(sp_1C+36);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_1C, 10);
            // R13 returns to its value before the prologue's 40-byte drop.
            ctx.R13 = var_sp + 40;
            uint var_r14 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_r14, (var_r14 & 1) != 0);
            // When the restored return address differs from the one this method was entered with,
            // control goes through IndirectJump. A target inside this method's own code range is
            // rejected with JumpError.
            if ((var_r14 & ~1u) != lr)
            {
                if ((var_r14 & ~1u) is >= 41899706 and < 41899740) { throw Recomp.JumpError("FUN_027F56B8", 41899736, var_r14); }
                uint var_r14_2 = ctx.R14;
                Recomp.IndirectJump(ctx, var_r14);
                Recomp.TailJump(ctx, var_r14_2, lr);
            }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address, so a return to a
            // Thumb caller resumes in Thumb state.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5)), 0xFF);
        }
        
        /// <summary>
        /// Shared exit used when the first result is above 32 or no entry can be chosen. It
        /// restores the ten saved words and returns the same way as the tail of FUN_027F56B8,
        /// without writing the table.
        /// </summary>
        public static void static_2_027F56D4(RecompContext ctx)
        {
            Recomp.NoteEntry(41899732);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 41899732); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899732); }
            uint var_sp = ctx.R13;
            uint sp_0 = var_sp;
            ctx.R3 = Memory.Read32(sp_0);
            ctx.R4 = Memory.Read32(sp_0+4);
            ctx.R5 = Memory.Read32(sp_0+8);
            ctx.R6 = Memory.Read32(sp_0+12);
            ctx.R7 = Memory.Read32(sp_0+16);
            ctx.R8 = Memory.Read32(sp_0+20);
            ctx.R9 = Memory.Read32(sp_0+24);
            ctx.R10 = Memory.Read32(sp_0+28);
            ctx.R11 = Memory.Read32(sp_0+32);
            ctx.R14 = Memory.Read32(sp_0+36);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_0, 10);
            ctx.R13 = var_sp + 40;
            uint var_r14 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_r14, (var_r14 & 1) != 0);
            if ((var_r14 & ~1u) != lr)
            {
                if ((var_r14 & ~1u) is >= 41899734 and < 41899740) { throw Recomp.JumpError("static_2_027F56D4", 41899736, var_r14); }
                uint var_r14_2 = ctx.R14;
                Recomp.IndirectJump(ctx, var_r14);
                Recomp.TailJump(ctx, var_r14_2, lr);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5)), 0xFF);
        }
        
        /// <summary>
        /// Sets up R0 = 0, R1 = base + 572 (the base read through another literal) and R2 = 200,
        /// which equals four 50-byte entries. It then jumps to the address loaded into R12.
        /// </summary>
        public static void FUN_027F56E0(RecompContext ctx)
        {
            Recomp.NoteEntry(41899744);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += 34;
            Recomp.NoteBlock(ctx, 41899744); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899744); }
            ctx.R1 = Loads.Word(41899772);
            ctx.R12 = Loads.Word(41899776);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R0 = 0;
            ctx.R2 = 200;
            ctx.R1 = ctx.R1 + 572;
            uint var_r12_2 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_r12_2, (var_r12_2 & 1) != 0);
            // A target equal to the caller's return address is handled as a plain return; any
            // other target goes through IndirectJump.
            if ((var_r12_2 & ~1u) != lr)
            {
                if ((var_r12_2 & ~1u) is >= 41899746 and < 41899772) { throw Recomp.JumpError("FUN_027F56E0", 41899768, var_r12_2); }
                uint var_r14 = ctx.R14;
                Recomp.IndirectJump(ctx, var_r12_2);
                Recomp.TailJump(ctx, var_r14, lr);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5)), 0xFF);
        }
    }
}
