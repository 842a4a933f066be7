/*
 * Dispatches on the word at offset 0xD4 of the object passed in R0. A value of 0 calls
 * FUN_020D8C5C and a value of 1 calls FUN_020D8DA4. Both calls take R0 and R1 from the words at
 * offsets 0xCC and 0xD0 of that object. Any other value returns at once with that value still in
 * R0. After a call, R0 holds whatever the callee returned. R3 and the link register are pushed on
 * entry and popped on each of the three exits, and each exit checks the popped return address in
 * the same way.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// Address: <c>0x020d9a60 - 0x020d9a94</c><br/>
    /// Size: 0x34 bytes, 13 instructions<br/>
    /// Calls: <see href="../0x020d8c5c_to_FUN_020D8C5C.cs">FUN_020D8C5C</see>, <see href="../0x020d8da4_to_FUN_020D8DA4.cs">FUN_020D8DA4</see>
    /// </summary>
    public static partial class Original
    {
        public static void FUN_020D9A60(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020d9a60);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9a72)) goto L_020d9a72;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9a80)) goto L_020d9a80;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9a82)) goto L_020d9a82;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9a90)) goto L_020d9a90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9a60, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020d9a60);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020d9a60);
            }
            uint r13_0 = ctx.R13;
            uint r13_1 = r13_0 - 0x8;
            Memory.Write32(r13_1, ctx.R3);
            Memory.Write32(r13_1 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 2, true);
            ctx.R13 = r13_0 - 0x8;
            // R1 keeps the object pointer because R0 is about to be overwritten by the loaded
            // field.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R0 + 0xD4;
            ctx.R0 = Loads.Word(ctx.R0);
            uint r0 = ctx.R0;
            // Only Z is updated by this test; N, C and V keep the values they had on entry.
            ctx.Z = r0 == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d9a72, true);
                goto L_020d9a72;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9a60, 2, true);
                uint r0_0 = ctx.R0;
                uint r2 = 1;
                // Subtracting 1 sets Z only when the field equals 1, and C comes out set because
                // the field is nonzero on this path. For a field of 2 the result is 1, Z is clear,
                // and the routine returns 2.
                uint r0_r2p0 = r0_0 - r2;
                ctx.N = (int)r0_r2p0 < 0;
                ctx.Z = r0_r2p0 == 0;
                ctx.C = r0_0 >= r2;
                ctx.V = (int)((r0_0 ^ r2) & (r0_0 ^ r0_r2p0)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d9a82, true);
                    goto L_020d9a82;
                }
                else
                {
                    // Exit for any field value other than 0 or 1: no callee runs and R0 still
                    // holds the field.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d9a60, 1, true);
                    uint r13_2 = ctx.R13;
                    uint r13_3 = r13_2;
                    ctx.R3 = Memory.Read32(r13_3);
                    uint r14 = Memory.Read32(r13_3 + 0x4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 2, false);
                    ctx.R13 = r13_2 + 0x8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
                    if ((r14 & 0xFFFFFFFE) != returnAddress)
                    {
                        // A popped address equal to one of the two call blocks re-enters that
                        // block, so execution continues inside this routine instead of leaving it.
                        switch (r14 & 0xFFFFFFFE)
                        {
                            case 0x020d9a72: goto L_020d9a72;
                            case 0x020d9a82: goto L_020d9a82;
                        }
                        // Covers 0x020d9a62 up to 0x020d9a91, the rest of this routine's body. Any
                        // address in that range other than the two labels above throws.
                        if ((r14 & 0xFFFFFFFE) - 0x020d9a62 < 0x30u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020D9A60), 0x020d9a70, r14);
                        }
                        uint r14_1 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, r14_1, returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14 & 0x1) << 5), 0b11111111);
                    return;
                }
            }
        L_020d9a72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9a60, 7, true);
            // R0's address is taken from R1 before R1 is replaced by its own address, so this
            // order must be kept or the second load would read from the wrong place.
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 0xCC;
            uint r1 = ctx.R1;
            uint r2_1 = 0xD0;
            uint r1_dwD0 = r1 + r2_1;
            ctx.N = (int)r1_dwD0 < 0;
            ctx.Z = r1_dwD0 == 0;
            ctx.C = r1_dwD0 < r1;
            ctx.V = (int)((r1 ^ r1_dwD0) & (r2_1 ^ r1_dwD0)) < 0;
            ctx.R1 = r1_dwD0;
            // For an object at 0x02200000, R0 loads the word at 0x022000CC and R1 loads the word
            // at 0x022000D0.
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d8c5c, true);
            // 0x020d9a80 with bit 0 set for Thumb; a resume aimed at 0x020d9a80 lands on the label
            // below.
            ctx.R14 = 0x020d9a81;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020d9a80);
            FUN_020D8C5C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020d9a80)) return;
        L_020d9a80:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d9a80, 1, true);
            uint r13_4 = ctx.R13;
            uint r13_5 = r13_4;
            ctx.R3 = Memory.Read32(r13_5);
            uint r14_2 = Memory.Read32(r13_5 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_5, 2, false);
            ctx.R13 = r13_4 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_2, (r14_2 & 1) != 0);
            if ((r14_2 & 0xFFFFFFFE) != returnAddress)
            {
                switch (r14_2 & 0xFFFFFFFE)
                {
                    case 0x020d9a72: goto L_020d9a72;
                    case 0x020d9a82: goto L_020d9a82;
                }
                if ((r14_2 & 0xFFFFFFFE) - 0x020d9a62 < 0x30u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020D9A60), 0x020d9a80, r14_2);
                }
                uint r14_3 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r14_3, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14_2 & 0x1) << 5), 0b11111111);
            return;
        L_020d9a82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9a80, 7, true);
            // Sets up the same two arguments as the branch for a field of 0; only the callee
            // differs.
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 0xCC;
            uint r1_0 = ctx.R1;
            uint r2_2 = 0xD0;
            uint r1_dwD0_0 = r1_0 + r2_2;
            ctx.N = (int)r1_dwD0_0 < 0;
            ctx.Z = r1_dwD0_0 == 0;
            ctx.C = r1_dwD0_0 < r1_0;
            ctx.V = (int)((r1_0 ^ r1_dwD0_0) & (r2_2 ^ r1_dwD0_0)) < 0;
            ctx.R1 = r1_dwD0_0;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d8da4, true);
            ctx.R14 = 0x020d9a91;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020d9a90);
            FUN_020D8DA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020d9a90)) return;
        L_020d9a90:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d9a80, 1, true);
            uint r13_6 = ctx.R13;
            uint r13_7 = r13_6;
            ctx.R3 = Memory.Read32(r13_7);
            uint r14_4 = Memory.Read32(r13_7 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_7, 2, false);
            ctx.R13 = r13_6 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_4, (r14_4 & 1) != 0);
            // Uses the same exit check as the other two exits, with 0x020d9a90 reported as the
            // failing address.
            if ((r14_4 & 0xFFFFFFFE) != returnAddress)
            {
                switch (r14_4 & 0xFFFFFFFE)
                {
                    case 0x020d9a72: goto L_020d9a72;
                    case 0x020d9a82: goto L_020d9a82;
                }
                if ((r14_4 & 0xFFFFFFFE) - 0x020d9a62 < 0x30u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020D9A60), 0x020d9a90, r14_4);
                }
                uint r14_5 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_4);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r14_5, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14_4 & 0x1) << 5), 0b11111111);
        }
    }
}
