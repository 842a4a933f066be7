/*
 * Emulates a few small ARM9 routines on a RecompContext register set. As each routine runs it adds
 * its fetch, literal-load and branch costs to Scheduler.Cycles, and it services events when that
 * count reaches Scheduler.NextEvent. FUN_02002324 tests nine bits of R0 and writes 0x80 to one
 * byte register for each set bit. FUN_02007FD4 picks one of two constants from R1, and the three
 * FUN_02007FE* routines just load a constant into R0. All five share one exit protocol: the entry
 * R14 is compared with R14 at exit, a changed target is resumed, rejected or handed to
 * Recomp.IndirectJump and Recomp.TailJump, and the CPSR T bit is then rewritten from R14 bit 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Tests R0 bits 0 to 8 in order and writes 0x80 to one byte register for each set bit.
            /// Bit n for n up to 6 goes to 0x04000240 + n, bit 7 goes to 0x04000248 and bit 8 to
            /// 0x04000249, so 0x04000247 is never written. Example: R0 = 0x105 writes to
            /// 0x04000240, 0x04000242 and 0x04000249. Bits above 8 are ignored, and R0 = 0 writes
            /// nothing and falls straight through to the return.
            /// </summary>
            public static void FUN_02002324(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02002324);
                // The return address expected at entry, with bit 0 cleared. It is compared with
                // R14 at exit to tell a plain return from a redirected one.
                uint lr = (ctx.R14 & 0xFFFFFFFE);
                // When a pending resume matches one of the nine label addresses, execution
                // continues at that label and skips the entry cycle charge, NoteBlock and the
                // event check.
                if(Recomp.HasPendingResume) { if(Recomp.TakePendingResume(0x02002330)) goto L_02002330; if(Recomp.TakePendingResume(0x0200233C)) goto L_0200233C; if(Recomp.TakePendingResume(0x02002348)) goto L_02002348; if(Recomp.TakePendingResume(0x02002354)) goto L_02002354; if(Recomp.TakePendingResume(0x02002360)) goto L_02002360; if(Recomp.TakePendingResume(0x0200236C)) goto L_0200236C; if(Recomp.TakePendingResume(0x02002378)) goto L_02002378; if(Recomp.TakePendingResume(0x02002384)) goto L_02002384; if(Recomp.TakePendingResume(0x02002392)) goto L_02002392; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002320, 3, true);
                Recomp.NoteBlock(ctx, 0x02002324);
                // Services due events before the first store, once the accumulated count has
                // reached NextEvent.
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002324);
                ctx.R1 = 0x00000001;
                uint tmp0 = (uint)(ctx.R1 & ctx.R0);
                ctx.Z = tmp0 == 0;
                // Z set means bit 0 is clear, so only the taken-branch cost is charged and nothing
                // is stored. The else path charges the literal load from 0x02002394 plus the byte
                // store.
                if(ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002330, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002320, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002394);
                    ctx.R1 = 0x04000240;
                    ctx.R2 = 0x00000080;
                    Memory.Write8(ctx.R1, (byte)ctx.R2);
                }
L_02002330:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002320, 3, true);
                ctx.R1 = 0x00000002;
                uint tmp1 = (uint)(ctx.R1 & ctx.R0);
                ctx.Z = tmp1 == 0;
                if(ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200233C, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002320, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002398);
                    ctx.R1 = 0x04000241;
                    ctx.R2 = 0x00000080;
                    Memory.Write8(ctx.R1, (byte)ctx.R2);
                }
// The instructions from 0x0200233C cross the 0x02002340 boundary, so the fetch cost is split as 2
// from the 0x02002320 group plus 1 from the 0x02002340 group.
L_0200233C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002320, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002340, 1, true);
                ctx.R1 = 0x00000004;
                uint tmp2 = (uint)(ctx.R1 & ctx.R0);
                ctx.Z = tmp2 == 0;
                if(ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002348, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002340, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200239C);
                    ctx.R1 = 0x04000242;
                    ctx.R2 = 0x00000080;
                    Memory.Write8(ctx.R1, (byte)ctx.R2);
                }
L_02002348:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002340, 3, true);
                ctx.R1 = 0x00000008;
                uint tmp3 = (uint)(ctx.R1 & ctx.R0);
                ctx.Z = tmp3 == 0;
                if(ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002354, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002340, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020023A0);
                    ctx.R1 = 0x04000243;
                    ctx.R2 = 0x00000080;
                    Memory.Write8(ctx.R1, (byte)ctx.R2);
                }
L_02002354:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002340, 3, true);
                ctx.R1 = 0x00000010;
                uint tmp4 = (uint)(ctx.R1 & ctx.R0);
                ctx.Z = tmp4 == 0;
                if(ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002360, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002340, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020023A4);
                    ctx.R1 = 0x04000244;
                    ctx.R2 = 0x00000080;
                    Memory.Write8(ctx.R1, (byte)ctx.R2);
                }
L_02002360:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002360, 3, true);
                ctx.R1 = 0x00000020;
                uint tmp5 = (uint)(ctx.R1 & ctx.R0);
                ctx.Z = tmp5 == 0;
                if(ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200236C, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002360, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020023A8);
                    ctx.R1 = 0x04000245;
                    ctx.R2 = 0x00000080;
                    Memory.Write8(ctx.R1, (byte)ctx.R2);
                }
L_0200236C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002360, 3, true);
                ctx.R1 = 0x00000040;
                uint tmp6 = (uint)(ctx.R1 & ctx.R0);
                ctx.Z = tmp6 == 0;
                if(ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002378, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002360, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020023AC);
                    ctx.R1 = 0x04000246;
                    ctx.R2 = 0x00000080;
                    Memory.Write8(ctx.R1, (byte)ctx.R2);
                }
L_02002378:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002360, 4, true);
                // R2 = 0x80 serves both as the bit 7 mask and as the value stored, so the else
                // path below needs no second 0x80 load.
                ctx.R2 = 0x00000080;
                // Adding zero copies R0 into R1. Because the sum equals R0, tmp7 ^ tmp8 is 0, so
                // the overflow test always leaves V false.
                uint tmp7 = (uint)(ctx.R0);
                uint imm7 = (uint)(0);
                uint tmp8 = (uint)(tmp7 + imm7);
                ctx.V = ((((uint)tmp7 ^ (uint)tmp8) & ((uint)imm7 ^ (uint)tmp8)) & 0x80000000) != 0;
                ctx.R1 = tmp8;
                uint tmp9 = (uint)(ctx.R1 & ctx.R2);
                ctx.Z = tmp9 == 0;
                if(ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002384, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002380, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020023B0);
                    ctx.R1 = 0x04000248;
                    Memory.Write8(ctx.R1, (byte)ctx.R2);
                }
L_02002384:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002380, 4, true);
                // Builds the bit 8 mask 0x100 by shifting. C takes bit 24 of the unshifted value
                // 1, which is 0, so C ends cleared.
                ctx.R1 = 0x00000001;
                uint tmp10 = (uint)(ctx.R1 << 8);
                ctx.C = ((uint)(ctx.R1) & (uint)0x01000000) != 0;
                ctx.R1 = tmp10;
                // N is always false here because 0x100 has bit 31 clear; Z alone picks the branch.
                uint tmp11 = (uint)(ctx.R0 & ctx.R1);
                ctx.N = (tmp11 & 0x80000000) != 0;
                ctx.Z = tmp11 == 0;
                if(ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002392, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002380, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020023B4);
                    // R0 is overwritten with the register address, so after a call with bit 8 set
                    // the caller no longer has the mask in R0. R1 ends as 0x80 with N and Z clear.
                    ctx.R0 = 0x04000249;
                    uint tmp12 = 0x00000080;
                    ctx.N = (tmp12 & 0x80000000) != 0;
                    ctx.Z = tmp12 == 0;
                    ctx.R1 = tmp12;
                    Memory.Write8(ctx.R0, (byte)ctx.R1);
                }
L_02002392:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002380, 1, true);
                uint lr2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr2, (lr2 & 0x1) != 0);
                // A return target that differs from the entry address is handled here. If it
                // matches one of the nine labels, execution re-enters the body at that point.
                if((lr2 & 0xFFFFFFFE) != lr) {
                    switch(lr2 & 0xFFFFFFFE) {
                        case 0x02002330: goto L_02002330;
                        case 0x0200233C: goto L_0200233C;
                        case 0x02002348: goto L_02002348;
                        case 0x02002354: goto L_02002354;
                        case 0x02002360: goto L_02002360;
                        case 0x0200236C: goto L_0200236C;
                        case 0x02002378: goto L_02002378;
                        case 0x02002384: goto L_02002384;
                        case 0x02002392: goto L_02002392;
                    }
                    // This is an unsigned range test covering 0x02002326 to 0x020023B7. For
                    // example, 0x0200232A gives 4 < 0x92 and throws, while 0x02002324 wraps to
                    // 0xFFFFFFFE and passes on to IndirectJump.
                    if((lr2 & 0xFFFFFFFE) - 0x02002326 < 0x92)
                        throw Recomp.JumpError("FUN_02002324", 0x02002392, lr2);
                    // R14 is captured before IndirectJump runs. TailJump then receives R14 as it
                    // stood before the jump, together with the entry return address.
                    uint lr3 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr2);
                    Recomp.TailJump(ctx, lr3, lr);
                }
                // Sets CPSR bit 5, the Thumb state bit, to bit 0 of R14. The caller then resumes
                // in the instruction set its return address selects.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }
            /// <summary>
            /// Sets R0 to 4 when R1 equals 1 and to 0x102 otherwise, and leaves N, Z, C and V as a
            /// compare of R1 with 1. Example: R1 = 1 gives a zero difference, Z set and R0 = 4. R1
            /// = 0 wraps to 0xFFFFFFFF, giving N set, C clear and R0 = 0x102.
            /// </summary>
            public static void FUN_02007FD4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02007FD4);
                uint lr = (ctx.R14 & 0xFFFFFFFE);
                // A pending resume at 0x02007FDC skips the whole compare block and goes straight
                // to the return, with R0 and the flags left as they were.
                if(!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02007FDC))
                {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007FC0, 3, true);
                Recomp.NoteBlock(ctx, 0x02007FD4);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02007FD4);
                ctx.R0 = 0x00000004;
                uint tmp0 = (uint)(ctx.R1 - 0x00000001);
                ctx.N = (tmp0 & 0x80000000) != 0;
                ctx.Z = tmp0 == 0;
                // C is the ARM no-borrow flag, set whenever R1 is at least 1 as an unsigned value.
                ctx.C = ctx.R1 >= 1;
                ctx.V = ((((uint)ctx.R1 ^ (uint)0x00000001) & ((uint)ctx.R1 ^ (uint)tmp0)) & 0x80000000) != 0;
                if(ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02007FDC, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02007FC0, 1, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007FE0);
                    ctx.R0 = 0x00000102;
                }
                }
                // Loops so that a return target of 0x02007FDC re-runs the return step rather than
                // needing a separate label.
                while(true) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02007FC0, 1, true);
                    uint lr2 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr2, (lr2 & 0x1) != 0);
                    if((lr2 & 0xFFFFFFFE) != lr) {
                        if((lr2 & 0xFFFFFFFE) == 0x02007FDC)
                            continue;
                        // Rejects targets from 0x02007FD6 to 0x02007FE3, which lie inside this
                        // routine but are not its return label.
                        if((lr2 & 0xFFFFFFFE) - 0x02007FD6 < 0x0E)
                            throw Recomp.JumpError("FUN_02007FD4", 0x02007FDC, lr2);
                        uint lr3 = ctx.R14;
                        Recomp.IndirectJump(ctx, lr2);
                        Recomp.TailJump(ctx, lr3, lr);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }
            /// <summary>
            /// Loads 4 into R0 with N and Z cleared, matching a flag-setting move, and then returns
            /// through the shared exit protocol.
            /// </summary>
            public static void FUN_02007FE4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02007FE4);
                uint lr = (ctx.R14 & 0xFFFFFFFE);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007FE0, 2, true);
                Recomp.NoteBlock(ctx, 0x02007FE4);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02007FE4);
                uint tmp0 = 0x00000004;
                ctx.N = (tmp0 & 0x80000000) != 0;
                ctx.Z = tmp0 == 0;
                ctx.R0 = tmp0;
                uint lr2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr2, (lr2 & 0x1) != 0);
                if((lr2 & 0xFFFFFFFE) != lr) {
                    // Only 0x02007FE6 and 0x02007FE7 fall inside this body, so those two throw.
                    // Any other changed target is followed through IndirectJump and TailJump.
                    if((lr2 & 0xFFFFFFFE) - 0x02007FE6 < 2)
                        throw Recomp.JumpError("FUN_02007FE4", 0x02007FE6, lr2);
                    uint lr3 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr2);
                    Recomp.TailJump(ctx, lr3, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }
            /// <summary>
            /// Has the same effect as FUN_02007FE4: R0 = 4 with N and Z clear. Only the address
            /// range used by the jump check differs.
            /// </summary>
            public static void FUN_02007FE8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02007FE8);
                uint lr = (ctx.R14 & 0xFFFFFFFE);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007FE0, 2, true);
                Recomp.NoteBlock(ctx, 0x02007FE8);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02007FE8);
                uint tmp0 = 0x00000004;
                ctx.N = (tmp0 & 0x80000000) != 0;
                ctx.Z = tmp0 == 0;
                ctx.R0 = tmp0;
                uint lr2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr2, (lr2 & 0x1) != 0);
                if((lr2 & 0xFFFFFFFE) != lr) {
                    // Throws only for 0x02007FEA and 0x02007FEB; every other changed target is
                    // passed on.
                    if((lr2 & 0xFFFFFFFE) - 0x02007FEA < 2)
                        throw Recomp.JumpError("FUN_02007FE8", 0x02007FEA, lr2);
                    uint lr3 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr2);
                    Recomp.TailJump(ctx, lr3, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }
            /// <summary>
            /// Returns 0 in R0. Because the value is zero, Z is set and N is cleared on return.
            /// </summary>
            public static void FUN_02007FEC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02007FEC);
                uint lr = (ctx.R14 & 0xFFFFFFFE);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007FE0, 2, true);
                Recomp.NoteBlock(ctx, 0x02007FEC);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02007FEC);
                uint tmp0 = 0x00000000;
                ctx.N = (tmp0 & 0x80000000) != 0;
                ctx.Z = tmp0 == 0;
                ctx.R0 = tmp0;
                uint lr2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr2, (lr2 & 0x1) != 0);
                if((lr2 & 0xFFFFFFFE) != lr) {
                    // Throws only for 0x02007FEE and 0x02007FEF, the addresses inside this
                    // routine.
                    if((lr2 & 0xFFFFFFFE) - 0x02007FEE < 2)
                        throw Recomp.JumpError("FUN_02007FEC", 0x02007FEE, lr2);
                    uint lr3 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr2);
                    Recomp.TailJump(ctx, lr3, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }
        }
    }
}
