/*
 * Runs the guest routine at 0x2088E80, which checks record R0 in a table of 0xB0-byte records
 * starting at 0x21A5EF4 and returns either R0 unchanged or 0xFFFFFFFF (-1) in R0. Byte 1 of the
 * record picks the case. A value of 0 tests byte 0 of the same record, 1 or 2 test byte 0 of
 * record R0 - 4, and any other value returns -1. A zero byte 0 in record R0 gives R0 back, and for
 * record R0 - 4 a nonzero byte 0 gives R0 back; the other outcomes give -1. The routine has no
 * stack frame and returns through R14, and R1 and R2 are left clobbered.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 0x02088E80_3
            public static void FUN_02088E80(RecompContext ctx) {
                Recomp.NoteEntry(34115200); // 0x2088E80
                // Caller's return address without bit 0; R14 is not written in this routine, so
                // the return normally matches it.
                uint _scrT23 = ctx.R14 & 0xfffffffe;
                // The resume labels are the byte-0 test of record R0 (0x2088E98), the record R0 -
                // 4 test (0x2088EA2), the -1 result (0x2088EB2) and the return (0x2088EB6).
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2088E98)) goto L_0x2088E98;
                    if (Recomp.TakePendingResume(0x2088EA2)) goto L_0x2088EA2;
                    if (Recomp.TakePendingResume(0x2088EB2)) goto L_0x2088EB2;
                    if (Recomp.TakePendingResume(0x2088EB6)) goto L_0x2088EB6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2088E80, 7, true);
                Recomp.NoteBlock(ctx, 0x2088E80);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2088E80); }
                ctx.R1 = 0xB0;
                ctx.R2 = ctx.R0;
                // Record offset: R0 = 5 gives 5 * 0xB0 = 0x370, so the byte below is read from
                // 0x21A6265, which is byte 1 of that record.
                uint _m24 = ctx.R1 * ctx.R2;
                ctx.R2 = _m24;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2088EB8);
                ctx.R1 = 0x21A5EF5;
                ctx.R1 = Memory.Read8(ctx.R1 + ctx.R2);
                uint _rd25 = ctx.R1;
                ctx.Z = _rd25 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2088E98, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2088E80, 2, true);
                    // Values 1 and 2 both go to the R0 - 4 test; the subtraction and compare only
                    // set flags, and R1 keeps the byte.
                    uint _s26 = ctx.R1 - 1;
                    ctx.Z = _s26 == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2088EA2, true);
                        goto L_0x2088EA2;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2088E80, 2, true);
                    uint _s27 = ctx.R1; uint _s28 = 2; uint _s29 = _s27 - _s28;
                    ctx.Z = _s29 == 0; ctx.C = _s27 >= _s28;
                    ctx.V = (int)((_s27 ^ _s28) & (_s27 ^ _s29)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2088EA2, true);
                        goto L_0x2088EA2;
                    }
                    // Any byte other than 0, 1 or 2 returns -1.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2088E80, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2088EB2, true);
                    goto L_0x2088EB2;
                }
                L_0x2088E98:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2088E80, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2088EBC);
                ctx.R1 = 0x21A5EF4;
                // This is byte 0 of the same record: a nonzero value gives -1, and a zero value
                // returns with R0 still holding the input index.
                ctx.R1 = Memory.Read8(ctx.R1 + ctx.R2);
                uint _rd29 = ctx.R1;
                uint _s30 = 0; uint _s31 = _rd29 - _s30;
                ctx.N = (int)_s31 < 0; ctx.Z = _s31 == 0; ctx.C = _rd29 >= _s30;
                ctx.V = (int)((_rd29 ^ _s30) & (_rd29 ^ _s31)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2088EB2, true);
                    goto L_0x2088EB2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2088EA0, 1, true);
                uint _t32 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t32, (_t32 & 1) != 0u);
                // Return is through R14 with no frame to pop. A target at one of this routine's
                // labels jumps back there, any other address from 0x2088E82 to 0x2088EBF throws,
                // and addresses outside that range go through IndirectJump and TailJump.
                if ((_t32 & ~1u) != _scrT23) {
                    switch ((_t32 & ~1u)) {
                        case 0x2088E98u: goto L_0x2088E98;
                        case 0x2088EA2u: goto L_0x2088EA2;
                        case 0x2088EB2u: goto L_0x2088EB2;
                        case 0x2088EB6u: goto L_0x2088EB6;
                    }
                    if ((_t32 & ~1u) - 0x2088E82u < 0x3Eu) { throw Recomp.JumpError("FUN_02088E80", 0x2088EA0, _t32); }
                    uint _target33 = ctx.R14;
                    Recomp.IndirectJump(ctx, _t32);
                    Recomp.TailJump(ctx, _target33, _scrT23);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (uint)(Convert.ToInt32((ctx.R14 & 1)) << 5), mask: 0xFF);
                return;
                L_0x2088EA2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2088EA0, 8, true);
                // R0 itself is left unchanged, so success returns the original index and not R0 -
                // 4. Example: R0 = 5 reads byte 0 of record 1 at 0x21A5FA4, where a nonzero value
                // returns 5 and zero returns -1.
                ctx.R2 = ctx.R0 - 4;
                ctx.R1 = 0xB0;
                ctx.R3 = ctx.R2;
                uint _m34 = ctx.R1 * ctx.R3;
                ctx.R3 = _m34;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2088EBC);
                ctx.R1 = 0x21A5EF4;
                ctx.R1 = Memory.Read8(ctx.R1 + ctx.R3);
                uint _rd35 = ctx.R1;
                uint _s36 = 0; uint _s37 = _rd35 - _s36;
                ctx.N = (int)_s37 < 0; ctx.Z = _s37 == 0; ctx.C = _rd35 >= _s36;
                ctx.V = (int)((_rd35 ^ _s36) & (_rd35 ^ _s37)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2088EB6, true);
                    goto L_0x2088EB6;
                }
                L_0x2088EB2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2088EA0, 2, true);
                ctx.R0 = 0;
                // NOT of 0 builds 0xFFFFFFFF, which sets N and clears Z.
                uint _m38 = ~ctx.R0;
                ctx.N = (int)_m38 < 0; ctx.Z = _m38 == 0;
                ctx.R0 = _m38;
                L_0x2088EB6:;
                while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2088EA0, 1, true);
                uint _t39 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t39, (_t39 & 1) != 0u);
                // This return handling is shared by the -1 result and by the success path of the
                // R0 - 4 test.
                if ((_t39 & ~1u) != _scrT23) {
                    switch ((_t39 & ~1u)) {
                        case 0x2088E98u: goto L_0x2088E98;
                        case 0x2088EA2u: goto L_0x2088EA2;
                        case 0x2088EB2u: goto L_0x2088EB2;
                        case 0x2088EB6u: goto L_0x2088EB6;
                    }
                    if ((_t39 & ~1u) - 0x2088E82u < 0x3Eu) { throw Recomp.JumpError("FUN_02088E80", 0x2088EB6, _t39); }
                    uint _target40 = ctx.R14;
                    Recomp.IndirectJump(ctx, _t39);
                    Recomp.TailJump(ctx, _target40, _scrT23);
                }
                break;
                }
                // The CPSR Thumb bit follows bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (uint)(Convert.ToInt32((ctx.R14 & 1)) << 5), mask: 0xFF);
            }

        }
    }
}
