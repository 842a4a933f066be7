/*
 * Two Thumb routines run here on a shared RecompContext. They keep guest registers, flags and the
 * emulated stack in memory, charge CPU cycles per block and check for due events at block starts.
 * FUN_0202588C looks up a record through FUN_020257EC. When the record's second word matches its
 * r0 argument, it decrements a global count and then calls FUN_0200E468 on each adjacent pair of
 * 8-byte slots from the found index up. FUN_020258D4 copies a zero-terminated halfword sequence
 * into a bounded buffer and passes each 0x24-prefixed code to a function pointer taken from the
 * record that FUN_020257EC returns for it. Both can be re-entered mid-body through pending-resume
 * labels after an unwind, and both end by comparing the popped return address with the entry R14.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments are r0, kept in r4 for the match test, and r1, which is passed to FUN_020257EC
        /// as the lookup key; r4 to r7 are restored on exit.
        /// </summary>
        public static void FUN_0202588C(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0202588c);
            // Holds the entry R14 with bit 0 (the Thumb flag) cleared; the epilogue compares the
            // popped address against it to tell an ordinary return from any other target.
            uint prevEntryThumbBit = ctx.R14 & 0xFFFFFFFEU;
            // A pending resume jumps straight to the label for the recorded guest address and
            // skips the prologue, so the frame already in guest memory at R13 is used as it
            // stands.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02025898)) goto resume_J02025898;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020258b2)) goto resume_J020258b2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020258c0)) goto resume_J020258c0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020258c2)) goto resume_J020258c2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020258c8)) goto synthesized_1;
            }
            // 0202588c push {r3, r4, r5, r6, r7, lr}
            Cycles += CPUTiming.FetchCycles(0x02025880, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202588c);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202588c);
            uint sp_entry = ctx.R13;
            // Frame after the push: sp+0 r3, +4 r4, +8 r5, +12 r6, +16 r7, +20 R14. The sp+0 slot
            // is handed to FUN_020257EC as an out-location and read back into r5 below.
            uint sp = sp_entry - 24;
            Write32(sp, ctx.R3);
            Write32((uint)(sp + 4), ctx.R4);
            Write32((uint)(sp + 8), ctx.R5);
            Write32((uint)(sp + 12), ctx.R6);
            Write32((uint)(sp + 16), ctx.R7);
            Write32((uint)(sp + 20), ctx.R14);
            // The six consecutive stores are charged as one burst, so the SequentialSaving amount
            // is refunded.
            Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            ctx.R13 = sp_entry - 24;
            // 0202588e adds r4, r0, #0
            ctx.R4 = ctx.R0;
            // 02025890 adds r0, r1, #0
            // 02025892 add r1, sp, #0
            {
                uint lhs = ctx.R1;
                uint rhs = (uint)0x00000000;
                uint result = lhs + rhs;
                ctx.N = unchecked((int)result) < 0;
                ctx.Z = result == 0;
                // Adding #0 can never carry or overflow, so C and V always end false here, while N
                // and Z follow the copied value.
                ctx.C = result < lhs;
                ctx.V = unchecked((int)((lhs ^ result) & (rhs ^ result))) < 0;
                ctx.R0 = result;
                // add r1, sp, #0 sets no flags; r1 now points at the saved-r3 slot.
                ctx.R1 = ctx.R13;
            }
            // 02025894 bl FUN_020257ec
            Cycles += CPUTiming.JumpCycles(0x020257ec, true);
            // The return address 0x02025898 carries bit 0 to mark Thumb state, while
            // PushActiveCall records the same address without that bit.
            ctx.R14 = (uint)0x02025899;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02025898);
            Funcs.FUN_020257EC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee began an unwind that does not resume here, this method returns at
            // once, and a later re-entry with a pending resume for 0x02025898 lands on the label
            // below.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02025898)) return;
        resume_J02025898:
            // 02025898 cmp r0, #0
            Cycles += CPUTiming.FetchCycles(0x02025880, 2, true);
            {
                // A zero result from FUN_020257EC branches straight to the epilogue.
                uint lhs = ctx.R0;
                uint rhs = (uint)0x00000000;
                uint result = lhs - rhs;
                ctx.N = unchecked((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = unchecked((int)((lhs ^ rhs) & (lhs ^ result))) < 0;
            }
            // 0202589a beq 020258c8
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020258c8, true);
                goto synthesized_1;
            }
            // 0202589c ldr r0, [r0, #4]
            Cycles += CPUTiming.FetchCycles(0x02025880, 2, true) + CPUTiming.FetchCycles(0x020258a0, 1, true);
            // The word at offset 4 of the returned record must equal the caller's r0 (kept in r4);
            // any other value exits without touching the count.
            ctx.R0 = Loads.Word((uint)(ctx.R0 + 4));
            // 0202589e cmp r0, r4
            {
                uint lhs = ctx.R0;
                uint rhs = ctx.R4;
                uint result = lhs - rhs;
                ctx.N = unchecked((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = unchecked((int)((lhs ^ rhs) & (lhs ^ result))) < 0;
            }
            // 020258a0 bne 020258c8
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020258c8, true);
                goto synthesized_1;
            }
            // 020258a2 ldr r4, =0x0212824c
            Cycles += CPUTiming.FetchCycles(0x020258a0, 8, true);
            // A literal-pool load: only the pool read at 0x020258cc is charged, and the constant
            // goes into r4 directly, making r4 the address of the count word.
            Cycles += CPUTiming.ReadWordCycles(0x020258cc);
            ctx.R4 = 0x0212824CU;
            // 020258a4 ldr r5, [sp]
            ctx.R5 = Loads.Word(ctx.R13);
            // 020258a6 ldr r0, [r4]
            ctx.R0 = Loads.Word(ctx.R4);
            // 020258a8 ldr r6, =0x02128250
            Cycles += CPUTiming.ReadWordCycles(0x020258d0);
            // r6 is the base of 8-byte slots indexed by r5, the value FUN_020257EC left at sp+0.
            ctx.R6 = 0x02128250U;
            // 020258aa sub r0, #1
            // 020258ac str r0, [r4]
            ctx.R0 = ctx.R0 - 1;
            // The count is decremented and written back before the loop, so the bound read at
            // 0x020258c2 is already the new value. Example: count 5 and r5 = 2 give a count of 4,
            // and the body runs for r5 = 2 and 3.
            Write32(ctx.R4, ctx.R0);
            // 020258ae mov r7, #8
            ctx.R7 = 0x00000008U;
            // 020258b0 b 020258c2
            Cycles += CPUTiming.JumpCycles(0x020258c2, true);
            // Entering at the loop test means the body never runs when r5 is already at or past
            // the new count.
            goto resume_J020258c2;
        resume_J020258b2:
            Cycles += CPUTiming.FetchCycles(0x020258a0, 7, true);
            // For index r5 the body sets r0 = r6 + r5*8 and r1 = r0 + 8, so each call gets slot
            // r5, the slot after it, and r2 = 8. Example: r5 = 3 gives r0 = 0x02128268 and r1 =
            // 0x02128270.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020258b2);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020258b2);
            // 020258b2 lsl r1, r5, #3
            ctx.R1 = ctx.R5 << 3;
            // 020258b4 add r0, r6, r1
            ctx.R0 = ctx.R6 + ctx.R1;
            // 020258b6 add r1, r6, r1
            ctx.R1 = ctx.R6 + ctx.R1;
            // 020258b8 add r1, #8
            ctx.R1 = ctx.R1 + 8;
            // 020258ba adds r2, r7, #0
            {
                // adds r2, r7, #0 copies the constant 8; the flags it sets are overwritten by the
                // cmp before any branch reads them.
                uint lhs = ctx.R7;
                uint rhs = (uint)0x00000000;
                uint result = lhs + rhs;
                ctx.N = unchecked((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = unchecked((int)((lhs ^ result) & (rhs ^ result))) < 0;
                ctx.R2 = result;
            }
            // 020258bc bl FUN_0200e468
            Cycles += CPUTiming.JumpCycles(0x0200e468, true);
            ctx.R14 = (uint)0x020258c1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020258c0);
            Funcs.FUN_0200E468(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // Same unwind handling as the first call, keyed to 0x020258c0.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020258c0)) return;
        resume_J020258c0:
            // 020258c0 add r5, #1
            Cycles += CPUTiming.FetchCycles(0x020258c0, 1, true);
            ctx.R5 = ctx.R5 + 1;
        resume_J020258c2:
            // 020258c2 ldr r0, [r4]
            Cycles += CPUTiming.FetchCycles(0x020258c0, 3, true);
            // The count is reloaded from memory on every pass rather than held in a register.
            ctx.R0 = Loads.Word(ctx.R4);
            // 020258c4 cmp r5, r0
            {
                // The blt below is a signed test (N != V): with r5 = 4 and count 4 it falls
                // through, and a count that reads as negative ends the loop at once.
                uint lhs = ctx.R5;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.N = unchecked((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = unchecked((int)((lhs ^ rhs) & (lhs ^ result))) < 0;
            }
            // 020258c6 blt 020258b2
            if (ctx.N != ctx.V) {
                Cycles += CPUTiming.JumpCycles(0x020258b2, true);
                goto resume_J020258b2;
            }
        synthesized_1:
            // 020258c8 pop {r3, r4, r5, r6, r7, pc}
            Cycles += 1 + CPUTiming.FetchCycles(0x020258c0, 1, true);
            // The epilogue reloads r3 to r7 and takes the saved R14 as the return target; sp rises
            // by 24 back to its entry value.
            sp = ctx.R13;
            ctx.R3 = Read32(sp);
            ctx.R4 = Read32((uint)(sp+4));
            ctx.R5 = Read32((uint)(sp+8));
            ctx.R6 = Read32((uint)(sp+12));
            ctx.R7 = Read32((uint)(sp+16));
            uint pop_pc_raw = Read32((uint)(sp+20));
            Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
            ctx.R13 = (uint)(sp + 24);
            Cycles += CPUTiming.JumpCycles(pop_pc_raw, (pop_pc_raw & 1U) != 0);
            // A target equal to the entry R14, ignoring bit 0, is a normal return and leaves
            // through the CPSR update at the end.
            if ((pop_pc_raw & ~1U) ==prevEntryThumbBit) goto return_prevEntryThumbBit;
            // Targets that match one of this function's own labels are followed locally.
            switch (pop_pc_raw & ~1U) {
                case 0x020258b2: goto resume_J020258b2;
                case 0x020258c2: goto resume_J020258c2;
                case 0x020258c8: goto synthesized_1;
                default: break;
            }
            // Unsigned subtraction folds both bounds into one test: 0x0202588e + 70 = 0x020258d4,
            // so any unlisted address from 0x0202588e to 0x020258d3 throws, and lower addresses
            // wrap to large values and pass.
            if ((pop_pc_raw & ~1U) - 0x0202588eU < 70U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202588C", 0x020258c8, pop_pc_raw);
            // Any other target leaves the function: the jump is dispatched, then TailJump receives
            // the current R14 and the entry R14.
            uint tail_lr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, pop_pc_raw);
            LibRecomp.ARM9.Recomp.TailJump(ctx, tail_lr, prevEntryThumbBit);
        // The 0xFFFFFFDF mask clears CPSR bit 5 (Thumb state), and bit 0 of the popped address is
        // shifted into it.
        return_prevEntryThumbBit:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | (((pop_pc_raw) & 1U) << 5), 0x000000ff);
        }
        /// <summary>
        /// Arguments are r0, passed on to each code handler; r1, the destination; r2, the source;
        /// r3, the buffer length in halfwords; and the first stack word, also given to handlers. On
        /// exit r0 holds the address where the 0 terminator was written.
        /// </summary>
        public static void FUN_020258D4(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020258d4);
            // Entry R14 with bit 0 cleared, used the same way as in FUN_0202588C.
            uint prevEntryThumbBit = ctx.R14 & 0xFFFFFFFEU;
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020258e6)) goto resume_J020258e6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020258fc)) goto resume_J020258fc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202590e)) goto resume_J0202590e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02025912)) goto resume_J02025912;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02025918)) goto resume_J02025918;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202592e)) goto resume_J0202592e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02025936)) goto synthesized_8;
            }
            // 020258d4 push {r0, r1, r2, r3}
            Cycles += CPUTiming.FetchCycles(0x020258c0, 6, true) + CPUTiming.FetchCycles(0x020258e0, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020258d4);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020258d4);
            // push {r0-r3} spills the argument registers so that the destination and source
            // pointers live at fixed stack offsets and can be updated through their addresses.
            uint sp_entry = ctx.R13;
            uint sp = sp_entry - 16;
            Write32(sp, ctx.R0);
            Write32((uint)(sp + 4), ctx.R1);
            Write32((uint)(sp + 8), ctx.R2);
            Write32((uint)(sp + 12), ctx.R3);
            Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
            ctx.R13 = sp_entry - 16;
            // 020258d6 push {r1, r2, r3, r4, r5, r6, r7, lr}
            sp_entry = ctx.R13;
            // Combined frame: sp+0 to +28 hold r1 to r7 and R14, sp+32 to +44 hold the spilled r0
            // to r3, and sp+48 is the caller's first stack argument. Below, sp+0x24 is the
            // destination pointer and sp+0x28 the source pointer.
            sp = sp_entry - 32;
            Write32(sp, ctx.R1);
            Write32((uint)(sp + 4), ctx.R2);
            Write32((uint)(sp + 8), ctx.R3);
            Write32((uint)(sp + 12), ctx.R4);
            Write32((uint)(sp + 16), ctx.R5);
            Write32((uint)(sp + 20), ctx.R6);
            Write32((uint)(sp + 24), ctx.R7);
            Write32((uint)(sp + 28), ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp, 8, true);
            ctx.R13 = sp_entry - 32;
            // 020258d8 ldr r1, [sp, #0x24]
            ctx.R1 = Loads.Word((uint)(ctx.R13 + 36));
            // 020258da str r0, [sp, #4]
            Write32((uint)(ctx.R13 + 4), ctx.R0);
            // 020258dc lsl r0, r3, #1
            ctx.R0 = ctx.R3 << 1;
            // 020258de add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // 020258e0 ldr r5, [sp, #0x30]
            ctx.R5 = Loads.Word((uint)(ctx.R13 + 48));
            // 020258e2 sub r4, r0, #2
            ctx.R4 = ctx.R0 - 2;
            // 020258e4 b 0202592e
            Cycles += CPUTiming.JumpCycles(0x0202592e, true);
            // Before this jump the code saves r0 at sp+4, sets r5 to the stack argument from
            // sp+0x30, and sets r4 to r1 + 2*r3 - 2, the last halfword slot. Example: r1 =
            // 0x02100000 and r3 = 16 give r4 = 0x0210001E. The jump enters at the loop test, so an
            // empty source writes only the terminator.
            goto resume_J0202592e;
        resume_J020258e6:
            // 020258e6 cmp r0, #0x24
            Cycles += CPUTiming.FetchCycles(0x020258e0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020258e6);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020258e6);
            {
                // Only Z is computed because the bne below is its sole reader.
                uint result = ctx.R0 - 0x00000024U;
                ctx.Z = result == 0;
            }
            // 020258e8 bne 02025918
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x02025918, true);
                // Any halfword other than 0x24 is copied literally.
                goto resume_J02025918;
            }
            // 020258ea ldr r0, [sp, #0x24]
            Cycles += CPUTiming.FetchCycles(0x020258e0, 9, true);
            // On a marker the code saves the current destination at sp+8, advances the stored
            // source past the marker and its code halfword, and looks up the code with
            // FUN_020257EC using r1 = 0.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 36));
            // 020258ec ldr r1, [sp, #0x28]
            ctx.R1 = Loads.Word((uint)(ctx.R13 + 40));
            // 020258ee str r0, [sp, #8]
            Write32((uint)(ctx.R13 + 8), ctx.R0);
            // 020258f0 adds r0, r1, #4
            {
                uint lhs = ctx.R1;
                uint rhs = (uint)0x00000004;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = unchecked((int)((lhs ^ result) & (rhs ^ result))) < 0;
                ctx.R0 = result;
            }
            // 020258f2 str r0, [sp, #0x28]
            Write32((uint)(ctx.R13 + 40), ctx.R0);
            // 020258f4 ldrh r0, [r1, #2]
            ctx.R0 = Loads.Halfword((uint)(ctx.R1 + 2));
            // 020258f6 mov r1, #0
            {
                uint result = 0x00000000U;
                ctx.N = unchecked((int)result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            // 020258f8 bl FUN_020257ec
            Cycles += CPUTiming.JumpCycles(0x020257ec, true);
            ctx.R14 = (uint)0x020258fd;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020258fc);
            Funcs.FUN_020257EC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020258fc)) return;
        resume_J020258fc:
            // 020258fc adds r6, r0, #0
            Cycles += CPUTiming.FetchCycles(0x020258e0, 2, true);
            // A zero lookup result takes the fallback that copies the marker literally.
            ctx.Z = ctx.R0 == 0;
            ctx.R6 = ctx.R0;
            // 020258fe beq 02025912
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x02025912, true);
                goto resume_J02025912;
            }
            // 02025900 str r5, [sp]
            Cycles += CPUTiming.FetchCycles(0x02025900, 7, true);
            // sp+0 carries r5 as the handler's fifth argument. r0 is the original r0 from sp+4, r1
            // and r2 are the addresses of the destination and source pointers so the handler can
            // read and update them, and r3 is the end slot r4. The handler address is the word at
            // offset 4 of the lookup result.
            Write32(ctx.R13, ctx.R5);
            // 02025902 ldr r0, [sp, #4]
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 4));
            // 02025904 ldr r6, [r6, #4]
            ctx.R6 = Loads.Word((uint)(ctx.R6 + 4));
            // 02025906 add r1, sp, #0x24
            ctx.R1 = ctx.R13 + 36;
            // 02025908 add r2, sp, #0x28
            ctx.R2 = ctx.R13 + 40;
            // 0202590a adds r3, r4, #0
            {
                uint lhs = ctx.R4;
                uint rhs = (uint)0x00000000;
                uint result = lhs + rhs;
                ctx.N = unchecked((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = unchecked((int)((lhs ^ result) & (rhs ^ result))) < 0;
                ctx.R3 = result;
            }
            // 0202590c blx r6
            uint blx_raw = ctx.R6;
            // A blx through a register resolves its target at run time with LookupFunc; unlike the
            // bl calls, no PushActiveCall/PopActiveCall pair surrounds it.
            Cycles += CPUTiming.JumpCycles(blx_raw, (blx_raw & 1U) != 0);
            ctx.R14 = (uint)0x0202590f;
            LibRecomp.ARM9.Recomp.LookupFunc(blx_raw).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202590e)) return;
        resume_J0202590e:
            // 0202590e cmp r0, #0
            Cycles += CPUTiming.FetchCycles(0x02025900, 2, true);
            // A nonzero handler result resumes the loop at whatever source position is now stored
            // at sp+0x28, while zero falls through to the fallback.
            ctx.Z = ctx.R0 == 0;
            // 02025910 bne 0202592e
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0202592e, true);
                goto resume_J0202592e;
            }
        resume_J02025912:
            // 02025912 ldr r0, [sp, #8]
            Cycles += CPUTiming.FetchCycles(0x02025900, 3, true);
            // The fallback restores the destination from sp+8 and rewinds the source to r7, the
            // marker's own address. The copy below then writes the 0x24 itself, and the next pass
            // reads the code halfword as ordinary data.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 8));
            // 02025914 str r7, [sp, #0x28]
            Write32((uint)(ctx.R13 + 40), ctx.R7);
            // 02025916 str r0, [sp, #0x24]
            Write32((uint)(ctx.R13 + 36), ctx.R0);
        resume_J02025918:
            // 02025918 ldr r2, [sp, #0x28]
            // 0202591a ldr r1, [sp, #0x24]
            Cycles += CPUTiming.FetchCycles(0x02025900, 4, true) + CPUTiming.FetchCycles(0x02025920, 7, true);
            // Both pointers advance by 2 and are written back, and the halfword copy uses the
            // values from before the advance.
            ctx.R2 = Loads.Word((uint)(ctx.R13 + 40));
            ctx.R1 = Loads.Word((uint)(ctx.R13 + 36));
            // 0202591c adds r0, r2, #2
            ctx.R0 = ctx.R2 + 2;
            // 0202591e str r0, [sp, #0x28]
            Write32((uint)(ctx.R13 + 40), ctx.R0);

            // 02025920 adds r0, r1, #2
            ctx.R0 = ctx.R1 + 2;
            // 02025922 str r0, [sp, #0x24]
            Write32((uint)(ctx.R13 + 36), ctx.R0);

            // 02025924 ldrh r0, [r2]
            ctx.R0 = Loads.Halfword(ctx.R2);
            // 02025926 strh r0, [r1]
            Write16(ctx.R1,  unchecked((ushort)ctx.R0));

            {
                // 02025928 ldr r0, [sp, #0x24]
                ctx.R0 = Loads.Word((uint)(ctx.R13 + 36));
                // 0202592a cmp r0, r4
                {
                    uint lhs = ctx.R0;
                    uint rhs = ctx.R4;
                    uint result = lhs - rhs;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = unchecked((int)((lhs ^ rhs) & (lhs ^ result))) < 0;
                }
            }
            // 0202592c beq 02025936
            if (ctx.Z) {
                // The copy stops only when the advanced destination equals r4, which keeps the
                // last slot for the terminator. Example: r3 = 16 copies at most 15 halfwords and
                // puts the 0 in the 16th.
                Cycles += CPUTiming.JumpCycles(0x02025936, true);
                goto synthesized_8;
            }
        resume_J0202592e:
            // 0202592e ldr r7, [sp, #0x28]
            Cycles += CPUTiming.FetchCycles(0x02025920, 4, true);
            // r7 keeps the source address of the halfword about to be tested, and the fallback
            // rewinds to it.
            ctx.R7 = Loads.Word((uint)(ctx.R13 + 40));
            // 02025930 ldrh r0, [r7]
            ctx.R0 = Loads.Halfword(ctx.R7);
            // 02025932 cmp r0, #0
            {
                // A zero halfword in the source ends the copy.
                uint lhs = ctx.R0;
                uint rhs = (uint)0x00000000;
                uint result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = unchecked((int)((lhs ^ rhs) & (lhs ^ result))) < 0;
            }
            // 02025934 bne 020258e6
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020258e6, true);
                goto resume_J020258e6;
            }
        synthesized_8:
            // 02025936 ldr r0, [sp, #0x24]
            Cycles += 2 + CPUTiming.FetchCycles(0x02025920, 5, true) + CPUTiming.FetchCycles(0x02025940, 2, true);
            // The terminator is written at the current destination, and r0 keeps that address.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 36));
            // 02025938 mov r1, #0
            {
                uint result = 0x00000000U;
                ctx.N = unchecked((int)result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            // 0202593a strh r1, [r0]
            Write16(ctx.R0,  unchecked((ushort)ctx.R1));
            // 0202593c pop {r1, r2, r3, r4, r5, r6, r7}
            sp = ctx.R13;
            // This pop restores r4 to r7 but fills r1 and r2 from the sp+0 and sp+4 slots reused
            // above. The next pop moves the saved R14 into r3, and add sp, #0x10 drops the spilled
            // r0 to r3, returning sp to its entry value.
            ctx.R1 = Read32(sp);
            ctx.R2 = Read32((uint)(sp+4));
            ctx.R3 = Read32((uint)(sp+8));
            ctx.R4 = Read32((uint)(sp+12));
            ctx.R5 = Read32((uint)(sp+16));
            ctx.R6 = Read32((uint)(sp+20));
            ctx.R7 = Read32((uint)(sp+24));
            Cycles -= CPUTiming.SequentialSaving(sp, 7, false);
            ctx.R13 = (uint)(sp + 28);
            // 0202593e pop {r3}
            sp = ctx.R13;
            ctx.R3 = Read32(sp);
            ctx.R13 = (uint)(sp + 4);
            // 02025940 add sp, #0x10
            ctx.R13 = ctx.R13 + 16;
            // 02025942 bx r3
            uint pop_pc_raw = ctx.R3;
            Cycles += CPUTiming.JumpCycles(pop_pc_raw, (pop_pc_raw & 1U) != 0);
            // A target equal to the entry R14 is an ordinary return.
            if ((pop_pc_raw & ~1U) ==prevEntryThumbBit) goto return_prevEntryThumbBit;
            switch (pop_pc_raw & ~1U) {
                case 0x020258e6: goto resume_J020258e6;
                case 0x0202590e: goto resume_J0202590e;
                case 0x02025912: goto resume_J02025912;
                case 0x02025918: goto resume_J02025918;
                case 0x0202592e: goto resume_J0202592e;
                case 0x02025936: goto synthesized_8;
                default: break;
            }
            // 0x020258d6 + 110 = 0x02025944, one past the final bx, so any address inside the body
            // that is not a listed label throws.
            if ((pop_pc_raw & ~1U) - 0x020258d6U < 110U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020258D4", 0x02025942, pop_pc_raw);
            uint tail_lr = ctx.R14;
            // Targets outside the body are dispatched indirectly and then handed to TailJump with
            // the current R14 and the entry R14.
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, pop_pc_raw);
            LibRecomp.ARM9.Recomp.TailJump(ctx, tail_lr, prevEntryThumbBit);
        // Copies bit 0 of the return address into CPSR bit 5 so the Thumb state matches the
        // target.
        return_prevEntryThumbBit:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | (((pop_pc_raw) & 1U) << 5), 0x000000ff);
        }
    }
}
