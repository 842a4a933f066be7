/*
 * Runs one ARM Thumb routine against the emulated CPU state in ctx. It takes an object pointer in
 * R0, values in R1 to R3 and three pointers in the caller's stack words, and it returns in R0 a
 * byte from a selected 4-byte record. The R1 left by FUN_020185E8 indexes the table at object
 * offset 208, and that entry either bounds or replaces R3 before the adjusted value is stored
 * through the third stack pointer. That value plus entry byte 1 then picks a record in the table
 * at offset 212. The record's signed bytes 2 and 3 go out through the first two stack pointers,
 * and its byte 0 shapes the arguments of one of three call chains. Cycle costs are added to
 * Scheduler.Cycles as blocks run, call sites and branch targets are labels a pending resume can
 * jump to, and the epilogue dispatches on the popped return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments and results travel in registers: ctx.R0 to ctx.R3 and the words above ctx.R13
        /// are read on entry, ctx.R0 holds the result, and ctx.R3 to ctx.R7 are restored before
        /// returning.
        /// </summary>
        public static void FUN_02022E48(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02022E48);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address against it to tell a normal return from a jump elsewhere.
            uint resumePc = ctx.R14 & ~1u;
            // On re-entry after an unwind, control jumps straight to the point recorded for
            // resumption, skipping the prologue so the frame is not pushed a second time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02022E5E)) goto L_loc_0x02022E5E;
                if (Recomp.TakePendingResume(0x02022E7E)) goto L_loc_0x02022E7E;
                if (Recomp.TakePendingResume(0x02022E82)) goto L_loc_0x02022E82;
                if (Recomp.TakePendingResume(0x02022E86)) goto L_loc_0x02022E86;
                if (Recomp.TakePendingResume(0x02022EF6)) goto L_loc_0x02022EF6;
                if (Recomp.TakePendingResume(0x02022EF8)) goto L_loc_0x02022EF8;
                if (Recomp.TakePendingResume(0x02022F16)) goto L_loc_0x02022F16;
                if (Recomp.TakePendingResume(0x02022F20)) goto L_loc_0x02022F20;
                if (Recomp.TakePendingResume(0x02022F22)) goto L_loc_0x02022F22;
                if (Recomp.TakePendingResume(0x02022F2E)) goto L_loc_0x02022F2E;
                if (Recomp.TakePendingResume(0x02022F42)) goto L_loc_0x02022F42;
                if (Recomp.TakePendingResume(0x02022F50)) goto L_loc_0x02022F50;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022E40, 11, true);
            Recomp.NoteBlock(ctx, 0x02022E48);
            // Pending scheduler events are serviced once the cycle count reaches the next event
            // time, before any of the routine's own work.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x02022E48);
        }
        // R3 to R7 and the return address are stored in ascending order in a 24-byte frame below
        // the stack pointer, the same order the epilogue reads them back.
        var sp = ctx.R13; var spAddr = sp - 24;
        Memory.Write32(spAddr+0, ctx.R3);
        Memory.Write32(spAddr+4, ctx.R4);
        Memory.Write32(spAddr+8, ctx.R5);
        Memory.Write32(spAddr+12, ctx.R6);
        Memory.Write32(spAddr+16, ctx.R7);
        Memory.Write32(spAddr+20, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr, 6, true);
        ctx.R13 = sp - 24;
        // R5 keeps the object pointer and R7 the second argument for the whole routine, because R0
        // to R3 are reused as call arguments.
        ctx.R5 = ctx.R0;
        ctx.R7 = ctx.R1;
        ctx.R1 = ctx.R5;
        ctx.R1 = ctx.R1 + 206;
        ctx.R1 = Loads.Halfword(ctx.R1);
        ctx.R0 = ctx.R2;
        // R4 takes the caller's R3; adding zero only copies it while setting flags.
        uint x0 = ctx.R3;
        uint x1 = (uint)0;
        uint x2 = x0 + x1;
        ctx.N = (int)x2 < 0;
        ctx.Z = x2 == 0;
        ctx.C = x2 < x0;
        ctx.V = (int)((x0 ^ x2) & (x1 ^ x2)) < 0;
        ctx.R4 = x2;
        // With 24 bytes pushed, ctx.R13 + 24, + 28 and + 32 are the caller's first three stack
        // words; the third is the destination pointer kept in R6.
        ctx.R6 = Loads.Word(ctx.R13 + 32);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
        // The callee's return address has bit 0 set to mark Thumb state; the label below is where
        // a resumed call continues.
        ctx.R14 = 0x02022E5F;
        Recomp.PushActiveCall(0x02022E5E);
        Funcs.FUN_020185E8(ctx);
        Recomp.PopActiveCall();
        // While unwinding, execution continues only when this call site is the resume target;
        // otherwise the unwind propagates by returning.
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022E5E)) return;
    L_loc_0x02022E5E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022E40, 1, true) + CPUTiming.FetchCycles(0x02022E60, 8, true);
        // The R1 left by the callee becomes the index. Shifting it by 2 addresses 4-byte entries
        // in the table whose pointer sits at object offset 208, and R0 keeps that byte offset for
        // the later lookups.
        ctx.R2 = ctx.R1;
        ctx.R1 = ctx.R5;
        ctx.R1 = ctx.R1 + 208;
        ctx.R1 = Loads.Word(ctx.R1);
        ctx.R0 = ctx.R2 << 2;
        ctx.R2 = ctx.R1 + ctx.R0;
        ctx.R1 = Memory.Read8((uint)(ctx.R1 + ctx.R0));
        uint y0 = ctx.R4;
        uint y1 = ctx.R1;
        uint y2 = y0 - y1;
        ctx.N = (int)y2 < 0;
        ctx.V = (int)((y0 ^ y1) & (y0 ^ y2)) < 0;
        // Signed comparison of R4 against entry byte 0: when R4 is smaller (N differs from V), R4
        // is kept and R4 + 1 is stored. Example: byte 0 = 5 and R4 = 3 stores 4.
        if(ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022E82, true); goto L_loc_0x02022E82; }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022E60, 4, true);
        ctx.R3 = Memory.Read8((uint)(ctx.R2 + 3));
        // Shifting left by 24 and then right by 30 isolates bits 7 and 6 of entry byte 3; if both
        // are zero, R4 is replaced by entry byte 2.
        ctx.R3 = ctx.R3 << 24;
        uint x4 = ctx.R3 >> 30;
        ctx.Z = x4 == 0;
        ctx.R3 = x4;
        if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022E7E, true); goto L_loc_0x02022E7E; }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022E60, 3, true);
        // Otherwise R4 is clamped to byte 0 minus 1 and stored without adding 1. Example: byte 0 =
        // 5 and R4 = 7 give R4 = 4, and 4 is stored.
        ctx.R4 = ctx.R1 - 1;
        Memory.Write32(ctx.R6, ctx.R4);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02022E86, true);
        goto L_loc_0x02022E86;
    L_loc_0x02022E7E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022E60, 1, true) + CPUTiming.FetchCycles(0x02022E80, 1, true);
        // Example: byte 2 = 2 gives R4 = 2, and 3 is then stored below.
        ctx.R4 = Memory.Read8((uint)(ctx.R2 + 2));
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02022E82, true);
    L_loc_0x02022E82:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022E80, 2, true);
        // This stores through the pointer from the third stack word; R4 itself stays unincremented
        // for the record lookup that follows.
        ctx.R1 = ctx.R4 + 1;
        Memory.Write32(ctx.R6, ctx.R1);
    L_loc_0x02022E86:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022E80, 13, true) + CPUTiming.FetchCycles(0x02022EA0, 16, true) + CPUTiming.FetchCycles(0x02022EC0, 16, true) + CPUTiming.FetchCycles(0x02022EE0, 3, true);
        // The record index is R4 plus entry byte 1, scaled by 4 into the table whose pointer is at
        // object offset 212; this index is recomputed from memory for each of the three reads.
        ctx.R2 = ctx.R5;
        ctx.R2 = ctx.R2 + 208;
        ctx.R2 = Loads.Word(ctx.R2);
        ctx.R1 = ctx.R5;
        ctx.R2 = ctx.R2 + ctx.R0;
        ctx.R2 = Memory.Read8((uint)(ctx.R2 + 1));
        ctx.R1 = ctx.R1 + 212;
        ctx.R1 = Loads.Word(ctx.R1);
        ctx.R2 = ctx.R4 + ctx.R2;
        ctx.R2 = ctx.R2 << 2;
        ctx.R2 = ctx.R1 + ctx.R2;
        ctx.R1 = 2;
        // Record byte 2 is sign-extended, and its low 16 bits are written through the pointer in
        // the first stack word.
        ctx.R2 = (uint)(sbyte)Memory.Read8((uint)(ctx.R2 + ctx.R1));
        ctx.R1 = Loads.Word(ctx.R13 + 24);
        Memory.Write16(ctx.R1, (ushort)ctx.R2);
        ctx.R2 = ctx.R5;
        ctx.R2 = ctx.R2 + 208;
        ctx.R2 = Loads.Word(ctx.R2);
        ctx.R1 = ctx.R5;
        ctx.R2 = ctx.R2 + ctx.R0;
        ctx.R2 = Memory.Read8((uint)(ctx.R2 + 1));
        ctx.R1 = ctx.R1 + 212;
        ctx.R1 = Loads.Word(ctx.R1);
        ctx.R2 = ctx.R4 + ctx.R2;
        ctx.R2 = ctx.R2 << 2;
        ctx.R2 = ctx.R1 + ctx.R2;
        ctx.R1 = 3;
        // Record byte 3 is handled the same way and written through the second stack word's
        // pointer.
        ctx.R2 = (uint)(sbyte)Memory.Read8((uint)(ctx.R2 + ctx.R1));
        ctx.R1 = Loads.Word(ctx.R13 + 28);
        Memory.Write16(ctx.R1, (ushort)ctx.R2);
        ctx.R1 = ctx.R5;
        ctx.R1 = ctx.R1 + 208;
        ctx.R1 = Loads.Word(ctx.R1);
        ctx.R0 = ctx.R1 + ctx.R0;
        ctx.R0 = Memory.Read8((uint)(ctx.R0 + 1));
        ctx.R0 = ctx.R4 + ctx.R0;
        ctx.R2 = ctx.R0 << 2;
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 212;
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R0 = ctx.R1 + ctx.R2;
        // R6 keeps record byte 1 as the return value, and R4 becomes record byte 0, which feeds
        // the arguments of the calls below.
        ctx.R6 = Memory.Read8((uint)(ctx.R0 + 1));
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 216;
        ctx.R4 = Memory.Read8((uint)(ctx.R1 + ctx.R2));
        ctx.R1 = Loads.Word(ctx.R0);
        // A zero word at object offset 216 selects the path at 0x02022EF8; otherwise that word
        // serves as a base address.
        var a0 = ctx.R1;
        ctx.Z = a0 == 0;
        if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022EF8, true); goto L_loc_0x02022EF8; }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022EE0, 8, true);
        ctx.R5 = ctx.R5 + 188;
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R0 = ctx.R7;
        ctx.R3 = ctx.R2;
        // R1 = base + R4 × the word at offset 188; for example, base 0x1000, word 32 and R4 = 2
        // give 0x1040. R2 and R3 both carry that word, and R0 carries the saved second argument.
        var a1 = ctx.R4 * ctx.R3;
        ctx.R3 = a1;
        var a2 = ctx.R1;
        var a3 = ctx.R3;
        var a4 = a2 + a3;
        ctx.N = (int)a4 < 0;
        ctx.Z = a4 == 0;
        ctx.C = a4 < a2;
        ctx.V = (int)((a2 ^ a4) & (a3 ^ a4)) < 0;
        ctx.R1 = a4;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E468, true);
        ctx.R14 = 0x02022EF7;
        Recomp.PushActiveCall(0x02022EF6);
        Funcs.FUN_0200E468(ctx);
        Recomp.PopActiveCall();
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022EF6)) return;
    L_loc_0x02022EF6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022EE0, 1, true);
        // This path skips both remaining call chains and goes straight to the epilogue.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02022F50, true);
        goto L_loc_0x02022F50;
    L_loc_0x02022EF8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022EE0, 4, true) + CPUTiming.FetchCycles(0x02022F00, 2, true);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 184;
        ctx.R0 = Loads.Word(ctx.R0);
        ctx.R0 = ctx.R0 << 16;
        // Bit 15 of the word at object offset 184 chooses between the two remaining chains.
        uint z4 = ctx.R0 >> 31;
        ctx.Z = z4 == 0;
        ctx.R0 = z4;
        if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022F22, true); goto L_loc_0x02022F22; }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022F00, 9, true);
        ctx.R1 = ctx.R5;
        ctx.R1 = ctx.R1 + 228;
        ctx.R2 = Loads.Word(ctx.R1);
        ctx.R1 = ctx.R4 << 2;
        ctx.R0 = ctx.R5;
        // R1 is the R4-th word of the pointer table at object offset 228, and R0 points at object
        // offset 24.
        ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
        uint w0 = ctx.R0;
        uint w1 = 0x18u;
        uint w2 = w0 + w1;
        ctx.N = (int)w2 < 0;
        ctx.Z = w2 == 0;
        ctx.C = w2 < w0;
        ctx.V = (int)((w0 ^ w2) & (w1 ^ w2)) < 0;
        ctx.R0 = w2;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D958, true);
        ctx.R14 = 0x02022F17;
        Recomp.PushActiveCall(0x02022F16);
        Funcs.FUN_0202D958(ctx);
        Recomp.PopActiveCall();
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022F16)) return;
    L_loc_0x02022F16:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022F00, 5, true);
        // R5 now points at offset 24 itself, and R1 carries the second argument saved in R7.
        ctx.R5 = ctx.R5 + 24;
        ctx.R0 = ctx.R5;
        uint v0 = ctx.R7;
        uint v1 = (uint)0;
        uint v2 = v0 + v1;
        ctx.N = (int)v2 < 0;
        ctx.Z = v2 == 0;
        ctx.C = v2 < v0;
        ctx.V = (int)((v0 ^ v2) & (v1 ^ v2)) < 0;
        ctx.R1 = v2;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D9E8, true);
        ctx.R14 = 0x02022F21;
        Recomp.PushActiveCall(0x02022F20);
        Funcs.FUN_0202D9E8(ctx);
        Recomp.PopActiveCall();
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022F20)) return;
    L_loc_0x02022F20:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022F20, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02022F50, true);
        goto L_loc_0x02022F50;
    L_loc_0x02022F22:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022F20, 6, true);
        ctx.R0 = ctx.R5;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02022F54);
        // The fixed address 0x020FA8BC is passed in R1 with R2 = 1, again against object offset
        // 24.
        ctx.R1 = (uint)(0x020FA8BC);
        uint u0 = ctx.R0;
        uint u1 = 0x18u;
        uint u2 = u0 + u1;
        ctx.C = u2 < u0;
        ctx.V = (int)((u0 ^ u2) & (u1 ^ u2)) < 0;
        ctx.R0 = u2;
        uint u4 = 1;
        ctx.N = (int)u4 < 0;
        ctx.Z = u4 == 0;
        ctx.R2 = u4;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D984, true);
        ctx.R14 = 0x02022F2F;
        Recomp.PushActiveCall(0x02022F2E);
        Funcs.FUN_0202D984(ctx);
        Recomp.PopActiveCall();
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022F2E)) return;
    L_loc_0x02022F2E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022F20, 9, true) + CPUTiming.FetchCycles(0x02022F40, 1, true);
        ctx.R1 = ctx.R5;
        ctx.R1 = ctx.R1 + 188;
        ctx.R2 = Loads.Word(ctx.R1);
        ctx.R0 = ctx.R5;
        ctx.R1 = ctx.R2;
        uint t0 = ctx.R0;
        uint t1 = 0x18u;
        uint t2 = t0 + t1;
        ctx.C = t2 < t0;
        ctx.V = (int)((t0 ^ t2) & (t1 ^ t2)) < 0;
        ctx.R0 = t2;
        // Here R1 = R4 × the word at offset 188, a plain product with no base added, and R2 = 1.
        var a5 = ctx.R4 * ctx.R1;
        ctx.R1 = a5;
        uint t4 = 1;
        ctx.N = (int)t4 < 0;
        ctx.Z = t4 == 0;
        ctx.R2 = t4;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E178, true);
        ctx.R14 = 0x02022F43;
        Recomp.PushActiveCall(0x02022F42);
        Funcs.FUN_0202E178(ctx);
        Recomp.PopActiveCall();
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022F42)) return;
    L_loc_0x02022F42:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02022F40, 7, true);
        ctx.R0 = ctx.R5;
        // R0 points at offset 24, R1 is the saved second argument and R2 is the word at offset
        // 188. R5 is advanced here, but the epilogue restores the caller's value.
        ctx.R5 = ctx.R5 + 188;
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R0 = ctx.R0 + 24;
        uint s0 = ctx.R7;
        uint s1 = (uint)0;
        uint s2 = s0 + s1;
        ctx.N = (int)s2 < 0;
        ctx.Z = s2 == 0;
        ctx.C = s2 < s0;
        ctx.V = (int)((s0 ^ s2) & (s1 ^ s2)) < 0;
        ctx.R1 = s2;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
        ctx.R14 = 0x02022F51;
        Recomp.PushActiveCall(0x02022F50);
        Funcs.FUN_0202E19C(ctx);
        Recomp.PopActiveCall();
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022F50)) return;
    L_loc_0x02022F50:
        uint big;
        do {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02022F40, 2, true);
        // R0 receives record byte 1 saved in R6; this is the routine's result.
        var b0 = ctx.R6;
        var b1 = (uint)0;
        var b2 = b0 + b1;
        ctx.N = (int)b2 < 0;
        ctx.Z = b2 == 0;
        ctx.C = b2 < b0;
        ctx.V = (int)((b0 ^ b2) & (b1 ^ b2)) < 0;
        ctx.R0 = b2;
        uint spTop = ctx.R13;
        var popAddr = spTop;
        // The epilogue restores R3 to R7 from the frame, reads the saved return address into big
        // and then releases the 24 bytes.
        ctx.R3 = Memory.Read32((uint)popAddr);
        ctx.R4 = Memory.Read32((uint)(popAddr+4));
        ctx.R5 = Memory.Read32((uint)(popAddr+8));
        ctx.R6 = Memory.Read32((uint)(popAddr+12));
        ctx.R7 = Memory.Read32((uint)(popAddr+16));
        big = Memory.Read32((uint)(popAddr+20));
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
        ctx.R13 = spTop + 24;
        Scheduler.Cycles += CPUTiming.JumpCycles(big, (big & 1) != 0);
        if((big & ~1u) == resumePc)
        { goto L_ret; }
        // Any other target inside this routine is reached by a local jump. An in-range address
        // without a label raises JumpError, and anything outside the range is handed to
        // IndirectJump followed by TailJump.
        switch(big & ~1u)
        {
            case 0x02022E7E: goto L_loc_0x02022E7E;
            case 0x02022E82: goto L_loc_0x02022E82;
            case 0x02022E86: goto L_loc_0x02022E86;
            case 0x02022EF8: goto L_loc_0x02022EF8;
            case 0x02022F22: goto L_loc_0x02022F22;
            case 0x02022F50: goto L_loc_0x02022F50;
        }
        if((big & ~1u) >= 0x02022E4Au && (big & ~1u) < 0x02022F58u) throw Recomp.JumpError("FUN_02022E48", 0x02022F52u, big);
        var ret = ctx.R14;
        Recomp.IndirectJump(ctx, big);
        Recomp.TailJump(ctx, ret, resumePc);
        } while(false);
    L_ret:
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)(big >> 0) & 0x1u) << 5), 0x000000FF);
        return;
        }
    }
}
