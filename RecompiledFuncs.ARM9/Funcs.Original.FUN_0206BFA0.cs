/*
 * Runs one ARM9 Thumb routine in C# against the emulated register state in ctx. It saves R3–R7 and
 * the link register, reserves 0x140 bytes of stack and calls FUN_0206A4F0. It then does the rest
 * only while the word at 0x0219E1EC+24 is zero: two stack regions go through FUN_0202E01C,
 * FUN_0202DD10 and FUN_0202E040, several results are kept at fixed offsets from 0x0219E1EC, and a
 * record at the address from FUN_02026998 is filled and stored at base+24. Registers stay in ctx
 * across calls, so R4–R7 values set before a call are read again after it. Each call is bracketed
 * by PushActiveCall and PopActiveCall, with a label just after it where a suspended run can
 * re-enter.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;
#pragma warning disable CS1591

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// On return, R3–R7 and R13 hold their entry values again, and the CPSR Thumb bit
            /// follows bit 0 of the popped return address. R0–R2 hold whatever the last step or
            /// callee left in them.
            /// </summary>
            public static void FUN_0206BFA0(LibRecomp.RecompContext ctx) {
                Recomp.NoteEntry(0x0206BFA0);
                // Bit 0 of R14 only marks a Thumb return, so it is cleared here. The epilogue
                // compares the popped address with this value to choose between a plain return and
                // a jump.
                uint __retAddr = ctx.R14 & 0xFFFFFFFE;
                uint __thFn;
                if (Recomp.HasPendingResume) {
                    // Coroutine resume on re-entry: skip to the suspended-at block.
                    switch (true) {
                        case true when Recomp.TakePendingResume(0x0206BFA8): goto L_0206BFA8;
                        case true when Recomp.TakePendingResume(0x0206BFBC): goto L_0206BFBC;
                        case true when Recomp.TakePendingResume(0x0206BFC4): goto L_0206BFC4;
                        case true when Recomp.TakePendingResume(0x0206BFCC): goto L_0206BFCC;
                        case true when Recomp.TakePendingResume(0x0206BFD8): goto L_0206BFD8;
                        case true when Recomp.TakePendingResume(0x0206BFE0): goto L_0206BFE0;
                        case true when Recomp.TakePendingResume(0x0206BFE8): goto L_0206BFE8;
                        case true when Recomp.TakePendingResume(0x0206BFF0): goto L_0206BFF0;
                        case true when Recomp.TakePendingResume(0x0206BFF8): goto L_0206BFF8;
                        case true when Recomp.TakePendingResume(0x0206C004): goto L_0206C004;
                        case true when Recomp.TakePendingResume(0x0206C00C): goto L_0206C00C;
                        case true when Recomp.TakePendingResume(0x0206C01A): goto L_0206C01A;
                        case true when Recomp.TakePendingResume(0x0206C024): goto L_0206C024;
                        case true when Recomp.TakePendingResume(0x0206C02C): goto L_0206C02C;
                        case true when Recomp.TakePendingResume(0x0206C032): goto L_0206C032;
                        case true when Recomp.TakePendingResume(0x0206C050): goto L_0206C050;
                        case true when Recomp.TakePendingResume(0x0206C05C): goto L_0206C05C;
                        case true when Recomp.TakePendingResume(0x0206C066): goto L_0206C066;
                        case true when Recomp.TakePendingResume(0x0206C072): goto L_0206C072;
                        case true when Recomp.TakePendingResume(0x0206C07E): goto L_0206C07E;
                        case true when Recomp.TakePendingResume(0x0206C086): goto L_0206C086;
                        // When no recorded site matches, execution starts from the prologue, as on
                        // a normal call.
                        default: break;
                    }
                }
                // Pending events are checked only at this first block. Every later block only adds
                // its fetch and jump costs to Scheduler.Cycles.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BFA0, 4, true);
                Recomp.NoteBlock(ctx, 0x0206BFA0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206BFA0);
                // Pushes R3–R7 and R14 as a 24-byte block with the lowest register at the lowest
                // address. The pop at L_0206C086 reads them back from the same offsets.
                uint r13_2 = ctx.R13;
                uint sp_1 = r13_2 - 24;
                Memory.Write32(sp_1, ctx.R3);
                Memory.Write32(sp_1 + 4, ctx.R4);
                Memory.Write32(sp_1 + 8, ctx.R5);
                Memory.Write32(sp_1 + 12, ctx.R6);
                Memory.Write32(sp_1 + 16, ctx.R7);
                Memory.Write32(sp_1 + 20, ctx.R14);
                // The six stores are charged less than separate accesses by the amount
                // SequentialSaving gives for six consecutive words at sp_1.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_1, 6, true);
                ctx.R13 = r13_2 - 24;
                // Reserves 320 bytes of locals, which the code uses as two regions at R13 and
                // R13+160. The same 0x140 is released at L_0206C086 before the pop, so the two
                // must change together.
                ctx.R13 = ctx.R13 - 0x140;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A4F0, true);
                // The return address is the call site with bit 0 set (0x0206BFA8 | 1 = 0x0206BFA9)
                // to mark a Thumb return. The site without the bit is what PushActiveCall,
                // TryResumeAt and the following label use.
                ctx.R14 = 0x0206BFA9;
                Recomp.PushActiveCall(0x0206BFA8);
                Funcs.FUN_0206A4F0(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding, this frame returns at once, unless TryResumeAt
                // accepts this site. In that case control continues at the label below, just as
                // after a normal return.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206BFA8)) return;
                L_0206BFA8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BFA0, 4, true);
                // Charges for reading the literal word at 0x0206C08C, whose value is written here
                // as the constant 0x0219E1EC. The same base is set again from this literal at
                // L_0206BFF8, L_0206C00C and L_0206C07E.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C08C);
                ctx.R4 = 0x0219E1EC;
                // The word at base+24 acts as a done flag. When it is nonzero, only FUN_0206A4F0
                // has run and control goes straight to the stack release and return. It stays zero
                // if FUN_02026998 returned zero, so the next call repeats the whole setup.
                ctx.R0 = Loads.Word(ctx.R4 + 24);
                {
                    // In a compare with zero, C is always set and V always clear, so only N and Z
                    // depend on R0. For example, R0 = 0 gives Z = 1.
                    uint __a = ctx.R0;
                    uint __b = 0;
                    uint __r = __a - __b;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0; ctx.C = __a >= __b;
                    ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C086, true);
                    goto L_0206C086;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BFA0, 6, true);
                // R5 points at the upper 160-byte region. It is passed in R0 to each of the next
                // three calls and is read back from R5 after each one.
                ctx.R5 = ctx.R13 + 160;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C090);
                ctx.R1 = 0x02100917;
                {
                    // This is the flag-setting move form of adds r0, r5, #0. Adding zero cannot
                    // carry or overflow, so C and V come out clear, and N and Z are left as they
                    // were.
                    uint __t = ctx.R5; uint __a = __t + 0;
                    ctx.C = __a < __t; ctx.V = (int)((__t ^ __a) & (0 ^ __a)) < 0;
                    ctx.R0 = __a;
                }
                {
                    // Sets R2 to 0 with Z set and N clear, as a flag-setting move would.
                    uint __r = 0;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                    ctx.R2 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
                ctx.R14 = 0x0206BFBD;
                Recomp.PushActiveCall(0x0206BFBC);
                Funcs.FUN_0202E01C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206BFBC)) return;
                L_0206BFBC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BFA0, 2, true) + CPUTiming.FetchCycles(0x0206BFC0, 2, true);
                {
                    uint __t = ctx.R5; uint __a = __t + 0;
                    ctx.C = __a < __t; ctx.V = (int)((__t ^ __a) & (0 ^ __a)) < 0;
                    ctx.R0 = __a;
                }
                {
                    uint __r = 1;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                    ctx.R1 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
                ctx.R14 = 0x0206BFC5;
                Recomp.PushActiveCall(0x0206BFC4);
                Funcs.FUN_0202DD10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206BFC4)) return;
                L_0206BFC4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BFC0, 4, true);
                // The R0 from FUN_0202DD10, called with the region and R1 = 1, is kept at base+12.
                // R4 still holds the base because callees keep R4 under the ARM calling
                // convention.
                Memory.Write32(ctx.R4 + 12, ctx.R0);
                {
                    uint __t = ctx.R5; uint __a = __t + 0;
                    ctx.N = (int)(__a) < 0; ctx.Z = __a == 0; ctx.C = __a < __t;
                    ctx.V = (int)((__t ^ __a) & (0 ^ __a)) < 0;
                    ctx.R0 = __a;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x0206BFCD;
                Recomp.PushActiveCall(0x0206BFCC);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206BFCC)) return;
                L_0206BFCC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BFC0, 6, true);
                // Repeats the same three calls on the lower region at R13, this time with R1 =
                // 0x0210092A. The FUN_0202DD10 result from this pass goes to base+4.
                ctx.R5 = ctx.R13;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C094);
                ctx.R1 = 0x0210092A;
                {
                    uint __t = ctx.R5; uint __a = __t + 0;
                    ctx.C = __a < __t; ctx.V = (int)((__t ^ __a) & (0 ^ __a)) < 0;
                    ctx.R0 = __a;
                }
                {
                    uint __r = 0;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                    ctx.R2 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
                ctx.R14 = 0x0206BFD9;
                Recomp.PushActiveCall(0x0206BFD8);
                Funcs.FUN_0202E01C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206BFD8)) return;
                L_0206BFD8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BFC0, 4, true);
                {
                    uint __t = ctx.R5; uint __a = __t + 0;
                    ctx.C = __a < __t; ctx.V = (int)((__t ^ __a) & (0 ^ __a)) < 0;
                    ctx.R0 = __a;
                }
                {
                    uint __r = 1;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                    ctx.R1 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
                ctx.R14 = 0x0206BFE1;
                Recomp.PushActiveCall(0x0206BFE0);
                Funcs.FUN_0202DD10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206BFE0)) return;
                L_0206BFE0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BFE0, 4, true);
                Memory.Write32(ctx.R4 + 4, ctx.R0);
                {
                    uint __t = ctx.R5; uint __a = __t + 0;
                    ctx.N = (int)(__a) < 0; ctx.Z = __a == 0; ctx.C = __a < __t;
                    ctx.V = (int)((__t ^ __a) & (0 ^ __a)) < 0;
                    ctx.R0 = __a;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x0206BFE9;
                Recomp.PushActiveCall(0x0206BFE8);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206BFE8)) return;
                L_0206BFE8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BFE0, 4, true);
                // FUN_0206C224 is called with R0 = R1 = 0.
                ctx.R0 = 0;
                {
                    uint __r = 0;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                    ctx.R1 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C224, true);
                ctx.R14 = 0x0206BFF1;
                Recomp.PushActiveCall(0x0206BFF0);
                Funcs.FUN_0206C224(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206BFF0)) return;
                L_0206BFF0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BFE0, 2, true);
                {
                    // A zero result skips FUN_0206C0A4, so base+32 receives 0. Otherwise base+32
                    // receives what FUN_0206C0A4 returns when given that nonzero result in R0.
                    uint __a = ctx.R0;
                    uint __b = 0;
                    uint __r = __a - __b;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0; ctx.C = __a >= __b;
                    ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BFF8, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BFE0, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C0A4, true);
                    ctx.R14 = 0x0206BFF9;
                    Recomp.PushActiveCall(0x0206BFF8);
                    Funcs.FUN_0206C0A4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206BFF8)) return;
                }
                L_0206BFF8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BFE0, 4, true) + CPUTiming.FetchCycles(0x0206C000, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C08C);
                ctx.R1 = 0x0219E1EC;
                // Base+32 is written through R1 after reloading the literal. Neither R4 nor R1 is
                // relied on here, because this label can also be reached by a resume.
                Memory.Write32(ctx.R1 + 32, ctx.R0);
                ctx.R0 = 0;
                {
                    uint __r = 0;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                    ctx.R1 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C224, true);
                ctx.R14 = 0x0206C005;
                Recomp.PushActiveCall(0x0206C004);
                Funcs.FUN_0206C224(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C004)) return;
                L_0206C004:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C000, 2, true);
                {
                    // Same zero-or-FUN_0206C0A4 choice as before, made on the second FUN_0206C224
                    // result. The outcome is stored at base+36.
                    uint __a = ctx.R0;
                    uint __b = 0;
                    uint __r = __a - __b;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0; ctx.C = __a >= __b;
                    ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C00C, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C000, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C0A4, true);
                    ctx.R14 = 0x0206C00D;
                    Recomp.PushActiveCall(0x0206C00C);
                    Funcs.FUN_0206C0A4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C00C)) return;
                }
                L_0206C00C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C000, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C08C);
                ctx.R4 = 0x0219E1EC;
                ctx.R1 = 0;
                Memory.Write32(ctx.R4 + 36, ctx.R0);
                // FUN_0206C0E4 is called first on the base+32 value with R1 = 0, then on the
                // base+36 value with R1 = 1.
                ctx.R0 = Loads.Word(ctx.R4 + 32);
                {
                    uint __r = 0;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                    // R6 = 0 and R7 = 1 are set once here and used after several calls, so they
                    // depend on callees preserving R6 and R7. R6 supplies every zero record field
                    // and the FUN_0206C200 arguments. R7 supplies the word written at [R0+4].
                    ctx.R6 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C0E4, true);
                ctx.R14 = 0x0206C01B;
                Recomp.PushActiveCall(0x0206C01A);
                Funcs.FUN_0206C0E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C01A)) return;
                L_0206C01A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C000, 3, true) + CPUTiming.FetchCycles(0x0206C020, 2, true);
                ctx.R0 = Loads.Word(ctx.R4 + 36);
                ctx.R1 = 1;
                {
                    uint __r = 1;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                    ctx.R7 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C0E4, true);
                ctx.R14 = 0x0206C025;
                Recomp.PushActiveCall(0x0206C024);
                Funcs.FUN_0206C0E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C024)) return;
                L_0206C024:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C020, 4, true);
                // R4 now holds 0x20, which is both the FUN_02026998 argument and the word written
                // after FUN_02026E04. The base is no longer needed in R4, because L_0206C07E loads
                // it into R0.
                ctx.R4 = 0x20;
                {
                    uint __r = 0x20;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                    ctx.R0 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
                ctx.R14 = 0x0206C02D;
                Recomp.PushActiveCall(0x0206C02C);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C02C)) return;
                L_0206C02C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C020, 3, true);
                {
                    // R5 keeps FUN_02026998's result, which is also passed unchanged in R0 to
                    // FUN_02026E04. The Z flag set here is not read before the call.
                    uint __t = ctx.R0; uint __a = __t + 0;
                    ctx.N = (int)(__a) < 0; ctx.Z = __a == 0; ctx.C = __a < __t;
                    ctx.V = (int)((__t ^ __a) & (0 ^ __a)) < 0;
                    ctx.R5 = __a;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
                ctx.R14 = 0x0206C033;
                Recomp.PushActiveCall(0x0206C032);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C032)) return;
                L_0206C032:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C020, 4, true);
                // Writes 0x20 and 1 to the first two words at the address FUN_02026E04 returned.
                // This happens before the zero test of R5 below, so both paths do it.
                Memory.Write32(ctx.R0, ctx.R4);
                Memory.Write32(ctx.R0 + 4, ctx.R7);
                {
                    uint __a = ctx.R5;
                    uint __b = 0;
                    uint __r = __a - __b;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0; ctx.C = __a >= __b;
                    ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                }
                // When R5 is zero, the record setup and FUN_020247D8 are skipped. 0 is then stored
                // at base+24, which leaves the entry check open for the next call.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C07E, true);
                    goto L_0206C07E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C020, 3, true) + CPUTiming.FetchCycles(0x0206C040, 8, true);
                // Fills the record at R5: the words at +4 through +20 become 0 from R6, and the
                // first word becomes 0x021009D0. The words at +24 and +28 are filled below from
                // FUN_0206C200 results.
                Memory.Write32(ctx.R5 + 4, ctx.R6);
                Memory.Write32(ctx.R5 + 12, ctx.R6);
                Memory.Write32(ctx.R5 + 8, ctx.R6);
                Memory.Write32(ctx.R5 + 20, ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C098);
                ctx.R0 = 0x021009D0;
                Memory.Write32(ctx.R5 + 16, ctx.R6);
                Memory.Write32(ctx.R5, ctx.R0);
                // FUN_0206C200 is called with R0 = R1 = 0, both copied from R6.
                ctx.R0 = ctx.R6;
                {
                    uint __t = ctx.R6; uint __a = __t + 0;
                    ctx.N = (int)(__a) < 0; ctx.Z = __a == 0; ctx.C = __a < __t;
                    ctx.V = (int)((__t ^ __a) & (0 ^ __a)) < 0;
                    ctx.R1 = __a;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C200, true);
                ctx.R14 = 0x0206C051;
                Recomp.PushActiveCall(0x0206C050);
                Funcs.FUN_0206C200(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C050)) return;
                L_0206C050:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C040, 2, true);
                {
                    uint __a = ctx.R0;
                    uint __b = 0;
                    uint __r = __a - __b;
                    // This compare leaves N unchanged, and only Z picks the branch.
                    ctx.Z = __r == 0; ctx.C = __a >= __b;
                    ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                }
                // A zero result is stored unchanged at +24. Otherwise FUN_0206C16C is called with
                // that result in R0, R1 = 30 and R2 = 0x0219E200 (the base plus 0x14), and its R0
                // is stored at +24.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C05C, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C040, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C09C);
                    ctx.R2 = 0x0219E200;
                    {
                        uint __r = 30;
                        ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                        ctx.R1 = __r;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C16C, true);
                    ctx.R14 = 0x0206C05D;
                    Recomp.PushActiveCall(0x0206C05C);
                    Funcs.FUN_0206C16C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C05C)) return;
                }
                L_0206C05C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C040, 2, true) + CPUTiming.FetchCycles(0x0206C060, 3, true);
                Memory.Write32(ctx.R5 + 24, ctx.R0);
                ctx.R0 = 0;
                {
                    uint __r = 0;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                    ctx.R1 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C200, true);
                ctx.R14 = 0x0206C067;
                Recomp.PushActiveCall(0x0206C066);
                Funcs.FUN_0206C200(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C066)) return;
                L_0206C066:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C060, 2, true);
                {
                    uint __a = ctx.R0;
                    uint __b = 0;
                    uint __r = __a - __b;
                    ctx.Z = __r == 0; ctx.C = __a >= __b;
                    ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                }
                // The second slot follows the same pattern with R1 = 16 and R2 = the base
                // 0x0219E1EC itself. Its result is stored at +28.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C072, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C060, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C0A0);
                    ctx.R2 = 0x0219E1EC;
                    {
                        uint __r = 16;
                        ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                        ctx.R1 = __r;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C16C, true);
                    ctx.R14 = 0x0206C073;
                    Recomp.PushActiveCall(0x0206C072);
                    Funcs.FUN_0206C16C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C072)) return;
                }
                L_0206C072:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C060, 6, true);
                Memory.Write32(ctx.R5 + 28, ctx.R0);
                {
                    // FUN_020247D8 is called with the finished record in R0, R1 = 2 and R2 = 0.
                    uint __t = ctx.R5; uint __a = __t + 0;
                    ctx.C = __a < __t; ctx.V = (int)((__t ^ __a) & (0 ^ __a)) < 0;
                    ctx.R0 = __a;
                }
                ctx.R1 = 2;
                {
                    uint __r = 0;
                    ctx.N = (int)(__r) < 0; ctx.Z = __r == 0;
                    ctx.R2 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8, true);
                ctx.R14 = 0x0206C07F;
                Recomp.PushActiveCall(0x0206C07E);
                Funcs.FUN_020247D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C07E)) return;
                L_0206C07E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C060, 1, true) + CPUTiming.FetchCycles(0x0206C080, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C08C);
                ctx.R0 = 0x0219E1EC;
                // R5 is stored at base+24. On the record path it is the nonzero record address,
                // which makes the entry check skip on later calls. On the zero path it writes 0.
                // FUN_020736E4 runs on both of these paths but is skipped when the entry check
                // jumped ahead.
                Memory.Write32(ctx.R0 + 24, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020736E4, true);
                ctx.R14 = 0x0206C087;
                Recomp.PushActiveCall(0x0206C086);
                Funcs.FUN_020736E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C086)) return;
                L_0206C086:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206C080, 2, true);
                // The 0x140 bytes of locals are released first, so that R13 points at the saved
                // block again. The saved R14 is popped into __thFn rather than straight into PC.
                ctx.R13 = ctx.R13 + 0x140;
                {
                    uint __spBase = ctx.R13;
                    uint __spUL = __spBase;
                    ctx.R3 = Memory.Read32(__spUL);
                    ctx.R4 = Memory.Read32(__spUL + 4);
                    ctx.R5 = Memory.Read32(__spUL + 8);
                    ctx.R6 = Memory.Read32(__spUL + 12);
                    ctx.R7 = Memory.Read32(__spUL + 16);
                    __thFn = Memory.Read32(__spUL + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__spUL, 6, false);
                    ctx.R13 = __spBase + 24;
                }
                // Bit 0 of the popped address selects Thumb or ARM timing for the jump.
                Scheduler.Cycles += CPUTiming.JumpCycles(__thFn, (__thFn & 1) != 0);
                // Normal case: the popped address equals the caller's R14 without bit 0, so the
                // function returns.
                if ((__thFn & 0xFFFFFFFE) == __retAddr) goto L_Return;
                // A popped address equal to one of this function's own labels continues at that
                // label inside this method.
                switch (__thFn & 0xFFFFFFFE) {
                    case 0x0206BFF8: goto L_0206BFF8;
                    case 0x0206C00C: goto L_0206C00C;
                    case 0x0206C05C: goto L_0206C05C;
                    case 0x0206C072: goto L_0206C072;
                    case 0x0206C07E: goto L_0206C07E;
                    case 0x0206C086: goto L_0206C086;
                    default: break;
                }
                // Unsigned subtraction makes this a range test for 0x0206BFA2 to 0x0206C0A3. For
                // example, 0x0206C000 − 0x0206BFA2 = 0x5E < 0x102, so it throws. 0x0206C0A4 gives
                // 0x102 and does not throw. Addresses below 0x0206BFA2 wrap to large values and
                // also pass through.
                if (((__thFn & 0xFFFFFFFE) - (0x0206BFA2)) < 0x102)
                    throw Recomp.JumpError("FUN_0206BFA0", 0x0206C088, __thFn);
                {
                    // Any other target is reached through IndirectJump. R14 is captured before
                    // that call and is then handed, with this function's own return address, to
                    // TailJump.
                    uint __retFromPop = ctx.R14;
                    Recomp.IndirectJump(ctx, __thFn);
                    Recomp.TailJump(ctx, __retFromPop, __retAddr);
                }
                // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address, and
                // all other bits are kept.
                L_Return:
                ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((__thFn & 1u) << 5), 0xFF);
            }
        }
    }
}
