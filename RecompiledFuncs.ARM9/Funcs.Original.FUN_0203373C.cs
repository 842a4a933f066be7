/*
 * Takes R0 as an argument and saves R3–R7 and LR. It reserves a 16-byte stack buffer and calls
 * FUN_020A532C. It fills the buffer from the argument and that result and passes it to
 * FUN_02032D04. From that result and two signed bytes of a fixed table it builds a 16-bit value,
 * then makes up to two calls through the function table of an object read from a fixed address. If
 * both return nonzero, it calls FUN_020337C0 and sets the low bit of a three-bit field in the
 * second result's word at offset 16. Every normal exit leaves 0 in R0, and a resume label follows
 * each call so a resumed run can re-enter right after it.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9
{
    
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inferred address range: 0x0203373C – 0x020337BC
            /// </summary>
            public static void FUN_0203373C(RecompContext ctx)
            {
                NoteEntry(33765180);
                // saved_cpsr holds the caller's return address from R14 with bit 0 cleared, not a
                // status word; the exit compares the popped return address against it to decide
                // between a plain return and a jump.
                uint saved_cpsr = ctx.R14 & ~1u;
                // On a resumed run this skips the prologue and every step before the pending call,
                // landing on the label just after it.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume((uint)33765190)) goto L_0203374E;
                    if (Recomp.TakePendingResume((uint)33765216)) goto L_02033760;
                    if (Recomp.TakePendingResume((uint)33765244)) goto L_0203376C;
                    if (Recomp.TakePendingResume((uint)33765258)) goto L_02033776;
                    if (Recomp.TakePendingResume((uint)33765270)) goto L_0203377E;
                    if (Recomp.TakePendingResume((uint)33765290)) goto L_02033784;
                }
                Scheduler.Cycles += FetchCycles((uint)33765152, 2, true) + FetchCycles((uint)33765184, 3, true);
                Recomp.NoteBlock(ctx, (uint)33765180);
                // Cycles are charged before any work, and due scheduler events run before the
                // stack is touched.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)33765180);
                // Pushes R3–R7 and LR at sp−24 to sp−4, then reserves 16 more bytes, so the buffer
                // sits at sp+0 to sp+15 and the saved registers at sp+16 to sp+39.
                uint var0000 = ctx.R13;
                uint var0001 = var0000 - 24;
                Memory.Write32(var0001 + 0, ctx.R3);
                Memory.Write32(var0001 + 4, ctx.R4);
                Memory.Write32(var0001 + 8, ctx.R5);
                Memory.Write32(var0001 + 12, ctx.R6);
                Memory.Write32(var0001 + 16, ctx.R7);
                Memory.Write32(var0001 + 20, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(var0001, 6, true);
                ctx.R13 = var0000 - 24;
                ctx.R13 = ctx.R13 - 16;
                // Adding zero copies R0 into R4 and sets N and Z from it; C and V always end
                // false, since adding zero can neither carry nor overflow.
                var var0002 = ctx.R0;
                var var0003 = 0u;
                var var0004 = var0002 + var0003;
                ctx.N = (int)(var0004) < 0;
                ctx.Z = var0004 == 0;
                ctx.C = var0004 < var0002;
                ctx.V = (int)((var0002 ^ var0004) & (var0003 ^ var0004)) < 0;
                ctx.R4 = var0004;
                Scheduler.Cycles += JumpCycles((uint)34231084, true);
                // The return address is stored with bit 0 set, which marks a Thumb return that the
                // callee's exit turns into CPSR bit 5.
                ctx.R14 = (uint)33765191;
                Recomp.PushActiveCall((uint)33765190);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress and TryResumeAt rejects this address,
                // the method returns at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)33765190)) return;
            L_0203374E:;
                Scheduler.Cycles += FetchCycles((uint)33765184, 13, true);
                // Buffer words 0 and 2 get FUN_020A532C's result and words 1 and 3 get the
                // argument kept in R4; R0 then points at the buffer and R1 is 0 for FUN_02032D04.
                Memory.Write32((ctx.R13 + 12), ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                ctx.R1 = ctx.R13;
                Scheduler.Cycles += ReadWordCycles((uint)33765296);
                // R5 takes table byte 1, sign-extended, so 0xFF becomes 0xFFFFFFFF. R6 = 1 and R7
                // = 0 are read only after later calls, so this relies on those calls leaving R6
                // and R7 unchanged.
                ctx.R4 = (uint)34585310;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R6 = 1;
                var var0005 = ctx.R1;
                var var0006 = 0u;
                var var0007 = var0005 + var0006;
                ctx.C = var0007 < var0005;
                ctx.V = (int)((var0005 ^ var0007) & (var0006 ^ var0007)) < 0;
                ctx.R0 = var0007;
                ctx.R1 = 0;
                ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R6);
                var var0008 = 0u;
                ctx.N = (int)(var0008) < 0;
                ctx.Z = var0008 == 0;
                ctx.R7 = var0008;
                Scheduler.Cycles += JumpCycles((uint)33762564, true);
                ctx.R14 = (uint)33765217;
                Recomp.PushActiveCall((uint)33765216);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)33765216)) return;
            L_02033760:;
                Scheduler.Cycles += FetchCycles((uint)33765216, 14, true);
                // Low 16 bits of FUN_02032D04's result ORed with table byte 3 shifted left 8, cut
                // to 16 bits in R2; for example, R0 = 0x12345 and byte 0x07 give 0x2345 | 0x0700 =
                // 0x2745.
                ctx.R1 = 3;
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R1);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R1 = ctx.R1 << 8;
                ctx.R0 = ctx.R0 | ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                Scheduler.Cycles += ReadWordCycles((uint)33765300);
                // The word at this fixed address is an object pointer whose first word points to a
                // function table. The entry at offset 40 is called with R0 = object, R1 = table
                // byte 1 and R2 = the 16-bit value.
                ctx.R4 = (uint)35242192;
                ctx.R2 = ctx.R0 >> 16;
                ctx.R0 = Loads.Word((ctx.R4));
                var var0009 = ctx.R5;
                var var0010 = 0u;
                var var0011 = var0009 + var0010;
                ctx.N = (int)(var0011) < 0;
                ctx.Z = var0011 == 0;
                ctx.C = var0011 < var0009;
                ctx.V = (int)((var0009 ^ var0011) & (var0010 ^ var0011)) < 0;
                ctx.R1 = var0011;
                ctx.R3 = Loads.Word((ctx.R0));
                ctx.R3 = Loads.Word((ctx.R3 + 40));
                var var0012 = ctx.R3;
                ctx.R14 = (uint)33765245;
                Scheduler.Cycles += JumpCycles(var0012, (int)(var0012 & 1) != 0);
                ctx.R14 = (uint)33765245;
                Recomp.LookupFunc(var0012)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)33765244)) return;
            L_0203376C:;
                Scheduler.Cycles += FetchCycles((uint)33765216, 2, true);
                var var0013 = ctx.R0;
                var var0014 = 0u;
                var var0015 = var0013 + var0014;
                ctx.Z = var0015 == 0;
                ctx.C = var0015 < var0013;
                ctx.V = (int)((var0013 ^ var0015) & (var0014 ^ var0015)) < 0;
                ctx.R5 = var0015;
                // A zero result skips both remaining calls and the field update and goes to the
                // exit, which still returns 0.
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles((uint)33765290, true);
                    goto L_02033784;
                }
                Scheduler.Cycles += FetchCycles((uint)33765248, 5, true);
                // A second call goes through the same object's table, at offset 32, with R1 = the
                // first result; a zero result again skips to the exit, and a nonzero one is kept
                // in R4.
                ctx.R0 = Loads.Word((ctx.R4));
                var var0016 = ctx.R5;
                var var0017 = 0u;
                var var0018 = var0016 + var0017;
                ctx.N = (int)(var0018) < 0;
                ctx.Z = var0018 == 0;
                ctx.C = var0018 < var0016;
                ctx.V = (int)((var0016 ^ var0018) & (var0017 ^ var0018)) < 0;
                ctx.R1 = var0018;
                ctx.R2 = Loads.Word((ctx.R0));
                ctx.R2 = Loads.Word((ctx.R2 + 32));
                var var0019 = ctx.R2;
                ctx.R14 = (uint)33765259;
                Scheduler.Cycles += JumpCycles(var0019, (int)(var0019 & 1) != 0);
                ctx.R14 = (uint)33765259;
                Recomp.LookupFunc(var0019)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)33765258)) return;
            L_02033776:;
                Scheduler.Cycles += FetchCycles((uint)33765248, 2, true);
                var var0020 = ctx.R0;
                var var0021 = 0u;
                var var0022 = var0020 + var0021;
                ctx.Z = var0022 == 0;
                ctx.C = var0022 < var0020;
                ctx.V = (int)((var0020 ^ var0022) & (var0021 ^ var0022)) < 0;
                ctx.R4 = var0022;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles((uint)33765290, true);
                    goto L_02033784;
                }
                Scheduler.Cycles += FetchCycles((uint)33765248, 4, true);
                // FUN_020337C0 receives the first result and R1 = R7, which was set to 0, so it
                // takes its OR-merging loop.
                ctx.R0 = ctx.R5;
                var var0023 = ctx.R7;
                var var0024 = 0u;
                var var0025 = var0023 + var0024;
                ctx.N = (int)(var0025) < 0;
                ctx.Z = var0025 == 0;
                ctx.C = var0025 < var0023;
                ctx.V = (int)((var0023 ^ var0025) & (var0024 ^ var0025)) < 0;
                ctx.R1 = var0025;
                Scheduler.Cycles += JumpCycles((uint)33765312, true);
                ctx.R14 = (uint)33765271;
                Recomp.PushActiveCall((uint)33765270);
                Funcs.FUN_020337C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)33765270)) return;
            L_0203377E:;
                Scheduler.Cycles += FetchCycles((uint)33765248, 5, true) + FetchCycles((uint)33765280, 5, true);
                // Shifting left 4 then right 29 isolates bits 25–27 of the word at offset 16; OR
                // with R6 sets the field's low bit; shifting left 29 then right 4 puts it back,
                // and the AND mask clears those bits in the old word first. For example, field
                // 0b100 becomes 0b101. C ends false because bit 3 is always zero after the left
                // shift.
                ctx.R1 = Loads.Word((ctx.R4 + 16));
                Scheduler.Cycles += ReadWordCycles((uint)33765304);
                ctx.R0 = 4060086271;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R1 = ctx.R1 << 4;
                ctx.R1 = ctx.R1 >> 29;
                ctx.R1 = ctx.R1 | ctx.R6;
                ctx.R1 = ctx.R1 << 29;
                var var0026 = ctx.R1 >> 4;
                ctx.C = (ctx.R1 & 8u) != 0;
                ctx.R1 = var0026;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32((ctx.R4 + 16), ctx.R0);
            L_02033784:;
                // Shared exit: R0 = 0 with Z set and N clear, the 16-byte buffer is released, and
                // R3–R7 and the saved LR are popped.
                Scheduler.Cycles += 1 + FetchCycles((uint)33765280, 3, true);
                var var0027 = 0u;
                ctx.N = (int)(var0027) < 0;
                ctx.Z = var0027 == 0;
                ctx.R0 = var0027;
                ctx.R13 = ctx.R13 + 16;
                var var0028 = ctx.R13;
                var var0029 = var0028;
                ctx.R3 = Memory.Read32(var0029);
                ctx.R4 = Memory.Read32(var0029 + 4);
                ctx.R5 = Memory.Read32(var0029 + 8);
                ctx.R6 = Memory.Read32(var0029 + 12);
                ctx.R7 = Memory.Read32(var0029 + 16);
                var var0030 = Memory.Read32(var0029 + 20);
                Scheduler.Cycles -= SequentialSaving(var0029, 6, false);
                ctx.R13 = var0028 + 24;
                var var0031 = var0030;
                // A popped address equal to the entry R14 returns through CPSR bit 5. A label
                // address in this method jumps there, any other address inside the method's range
                // throws JumpError, and anything outside goes through IndirectJump and then
                // TailJump.
                Scheduler.Cycles += JumpCycles(var0031, (int)(var0031 & 1) != 0);
                if ((var0031 & ~1) == saved_cpsr) goto L_02033798;
                switch (var0031 & ~1) {
                    case 33765244: goto L_0203376C;
                    case 33765258: goto L_02033776;
                    case 33765290: goto L_02033784;
                }
                if ((var0031 & ~1) >= 33765182 && (var0031 & ~1) < 33765308) throw JumpError("FUN_0203373C", (uint)33765294, var0031);
                var var0032 = ctx.R14;
                Recomp.IndirectJump(ctx, var0031);
                Recomp.TailJump(ctx, var0032, saved_cpsr);
            L_02033798:;
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((var0031 & 1) << 5), 0xFF);
            }
        }
    }
}
