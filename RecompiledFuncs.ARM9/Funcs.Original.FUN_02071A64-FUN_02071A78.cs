/*
 * Two routines run on the shared register context. FUN_02071A64 keeps its R0 argument in R4,
 * passes it to FUN_020702F8 and then to FUN_0205799C, and returns it unchanged. FUN_02071A78 takes
 * an object in R0, a value in R1 and a halfword in R2, and stores the halfword at object+68. It
 * fills a buffer at SP+8 of its 72-byte frame through FUN_0200FBC4, FUN_0200FD20 and FUN_0200FD34,
 * then hands the buffer to FUN_0202EA00 and edits the record that call returns. Next it calls
 * FUN_020703B0 and FUN_02071B6C on the object, writes 1 at object+70 and returns 1. Each routine
 * is split at its calls so a pending resume restarts just after the matching call site.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02071A64(RecompContext ctx) {
            NoteEntry(0x02071A64);
            var FUNEND_02071A6B = ctx.R14 & ~1u;
            // resumeAt counts the call blocks to skip: 0 starts fresh, 1 resumes after
            // FUN_020702F8 and 2 after FUN_0205799C. Only the first matching tag is taken.
            var resumeAt = 0;
            if (HasPendingResume) {
                if (TakePendingResume(0x02071A6C))
                    resumeAt = 1;
                else if (TakePendingResume(0x02071A72))
                    resumeAt = 2;
            }
            if (resumeAt < 1) {
                Cycles += FetchCycles(0x02071A60, 4, true);
                NoteBlock(ctx, 0x02071A64);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02071A64);
                var t0 = ctx.R13;
                var t1 = t0 - 8;
                Write32(t1, ctx.R4);
                Write32(t1+4, ctx.R14);
                Cycles -= SequentialSaving(t1, 2, true);
                ctx.R13 = t0 - 8;
                ctx.R4 = ctx.R0 + 0;
                ctx.N = (int)ctx.R4 < 0;
                ctx.Z = ctx.R4 == 0;
                ctx.C = false;
                ctx.V = false;
                Cycles += JumpCycles(0x020702F8, true);
                // Bit 0 of the stored return address marks Thumb state. The tag 0x02071A6C is the
                // same address without that bit, which is what TryResumeAt matches.
                ctx.R14 = 0x02071A6D;
                PushActiveCall(0x02071A6C);
                Funcs.FUN_020702F8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02071A6C)) return;
            }
            if (resumeAt < 2) {
                Cycles += FetchCycles(0x02071A60, 3, true);
                ctx.R0 = ctx.R4 + 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = false;
                ctx.V = false;
                Cycles += JumpCycles(0x0205799C, true);
                ctx.R14 = 0x02071A73;
                PushActiveCall(0x02071A72);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02071A72)) return;
            }
            Cycles += 1 + FetchCycles(0x02071A60, 2, true);
            ctx.R0 = ctx.R4 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            var t2 = ctx.R13;
            ctx.R4 = Read32(t2);
            var t3 = Read32(t2 + 4);
            Cycles -= SequentialSaving(t2, 2, false);
            ctx.R13 = t2 + 8;
            Cycles += JumpCycles(t3, (t3 & 1) != 0);
            if ((t3 & ~1u) != FUNEND_02071A6B) {
                // The check covers 0x02071A66..0x02071A75, and a return address inside that span
                // throws instead of being followed.
                if ((t3 & ~1u) - 0x02071A66 < 16)
                    throw JumpError("FUN_02071A64", 0x02071A74, t3);
                var FUNRETTO_02071A88 = ctx.R14;
                IndirectJump(ctx, t3);
                TailJump(ctx, FUNRETTO_02071A88, FUNEND_02071A6B);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (t3 & 1) << 5, 0xFF);
        }

        public static void FUN_02071A78(RecompContext ctx) {
            NoteEntry(0x02071A78);
            var FUNEND_02071B61 = ctx.R14 & ~1u;
            // Each of the six tags is the return site of one call below, and resumeAt N skips the
            // first N blocks.
            var resumeAt = 0;
            if (HasPendingResume) {
                if (TakePendingResume(0x02071A94))
                    resumeAt = 1;
                else if (TakePendingResume(0x02071A9A))
                    resumeAt = 2;
                else if (TakePendingResume(0x02071AA4))
                    resumeAt = 3;
                else if (TakePendingResume(0x02071ABA))
                    resumeAt = 4;
                else if (TakePendingResume(0x02071AD2))
                    resumeAt = 5;
                else if (TakePendingResume(0x02071AD8))
                    resumeAt = 6;
            }
            // Only a fresh entry builds the frame: 24 bytes for six registers plus 72 bytes of
            // scratch. Resumed runs rely on R13, R4, R5, R6 and R7 already holding what these
            // skipped blocks set.
            if (resumeAt < 1) {
                Cycles += FetchCycles(0x02071A60, 4, true) + FetchCycles(0x02071A80, 10, true);
                NoteBlock(ctx, 0x02071A78);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02071A78);
                var t0 = ctx.R13;
                var t1 = t0 - 24;
                Write32(t1, ctx.R3);
                Write32(t1+4, ctx.R4);
                Write32(t1+8, ctx.R5);
                Write32(t1+12, ctx.R6);
                Write32(t1+16, ctx.R7);
                Write32(t1+20, ctx.R14);
                Cycles -= SequentialSaving(t1, 6, true);
                ctx.R13 = t0 - 24;
                ctx.R13 -= 72;
                ctx.R5 = ctx.R0 + 0;
                ctx.R0 += 68;
                // Only the low 16 bits of R2 are stored at object+68, and reading the halfword
                // back makes the third argument truncated. For example, 0x12345 arrives as 0x2345.
                Write16(ctx.R0, (ushort)ctx.R2);
                ctx.R2 = ctx.R5 + 0;
                ctx.R2 += 68;
                ctx.R6 = ctx.R1 + 0;
                // R7 spans SP+8 up to the end of the 72-byte reservation, which is 64 bytes. It is
                // passed as R0 to the buffer calls.
                ctx.R7 = ctx.R13 + 8;
                ctx.R2 = Halfword(ctx.R2);
                Cycles += ReadWordCycles(0x02071AE4);
                ctx.R1 = 0x02102035;
                ctx.R0 = ctx.R7 + 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = false;
                ctx.V = false;
                Cycles += JumpCycles(0x0200FBC4, true);
                ctx.R14 = 0x02071A95;
                PushActiveCall(0x02071A94);
                Funcs.FUN_0200FBC4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02071A94)) return;
            }
            if (resumeAt < 2) {
                Cycles += FetchCycles(0x02071A80, 3, true);
                ctx.R0 = ctx.R7 + 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = false;
                ctx.V = false;
                Cycles += JumpCycles(0x0200FD20, true);
                ctx.R14 = 0x02071A9B;
                PushActiveCall(0x02071A9A);
                Funcs.FUN_0200FD20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02071A9A)) return;
            }
            if (resumeAt < 3) {
                Cycles += FetchCycles(0x02071A80, 3, true) + FetchCycles(0x02071AA0, 2, true);
                // R4 keeps FUN_0200FD20's result, used as a buffer offset here and again when the
                // zero byte is written.
                ctx.R4 = ctx.R0 + 0;
                Cycles += ReadWordCycles(0x02071AE8);
                ctx.R1 = 0x02102004;
                ctx.R0 = ctx.R7 + ctx.R4;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ ctx.R0) & (ctx.R4 ^ ctx.R0)) < 0;
                Cycles += JumpCycles(0x0200FD34, true);
                ctx.R14 = 0x02071AA5;
                PushActiveCall(0x02071AA4);
                Funcs.FUN_0200FD34(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02071AA4)) return;
            }
            if (resumeAt < 4) {
                Cycles += FetchCycles(0x02071AA0, 11, true);
                ctx.R0 = 0;
                // The two zeroed words fill the 8 bytes between SP and the buffer. Under the ARM
                // calling convention, a callee reads arguments past R3 from SP.
                Write32(ctx.R13, ctx.R0);
                Write32(ctx.R13+4, ctx.R0);
                ctx.R3 = Word(ctx.R5 + 24);
                ctx.R2 = 130;
                ctx.R0 = ctx.R7 + 0;
                ctx.R1 = ctx.R6 + 0;
                // 130 << 10 is 133120 (0x20800), passed in R2.
                ctx.R2 = ctx.R2 << 10;
                var t4 = ctx.R3;
                // R3 becomes the word at object+24 plus 32, and C and V follow that addition.
                ctx.R3 = t4 + 32;
                ctx.N = (int)ctx.R3 < 0;
                ctx.Z = ctx.R3 == 0;
                ctx.C = ctx.R3 < t4;
                ctx.V = (int)((t4 ^ ctx.R3) & (32u ^ ctx.R3)) < 0;
                Cycles += JumpCycles(0x0202EA00, true);
                ctx.R14 = 0x02071ABB;
                PushActiveCall(0x02071ABA);
                Funcs.FUN_0202EA00(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02071ABA)) return;
            }
            if (resumeAt < 5) {
                Cycles += FetchCycles(0x02071AA0, 3, true) + FetchCycles(0x02071AC0, 9, true);
                ctx.R1 = ctx.R0 + 0;
                ctx.R2 = Halfword(ctx.R1 + 10);
                Cycles += ReadWordCycles(0x02071AEC);
                ctx.R0 = 0xFFEF;
                ctx.R3 = ctx.R7 + 0;
                // The 0xFFEF mask clears only bit 4 of the halfword at offset 10 of the record
                // FUN_0202EA00 returned. For example, 0x0013 becomes 0x0003.
                ctx.R0 = ctx.R0 & ctx.R2;
                Write16(ctx.R1 + 10, (ushort)ctx.R0);
                ctx.R0 = 0;
                // A zero byte goes to buffer offset R4, and R3 still carries the buffer address
                // into FUN_020703B0.
                Write8(ctx.R7 + ctx.R4, (byte)ctx.R0);
                ctx.R0 = ctx.R5 + 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R2 = 0;
                // N false and Z true are the flags of moving zero into R2.
                ctx.N = false;
                ctx.Z = true;
                Cycles += JumpCycles(0x020703B0, true);
                ctx.R14 = 0x02071AD3;
                PushActiveCall(0x02071AD2);
                Funcs.FUN_020703B0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02071AD2)) return;
            }
            if (resumeAt < 6) {
                Cycles += FetchCycles(0x02071AC0, 3, true);
                ctx.R0 = ctx.R5 + 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = false;
                ctx.V = false;
                Cycles += JumpCycles(0x02071B6C, true);
                ctx.R14 = 0x02071AD9;
                PushActiveCall(0x02071AD8);
                Funcs.FUN_02071B6C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02071AD8)) return;
            }
            Cycles += 1 + FetchCycles(0x02071AC0, 4, true) + FetchCycles(0x02071AE0, 1, true);
            // R0 = 1 is the return value. The halfword 1 goes to object+70, before R5 is restored
            // from the stack.
            ctx.R0 = 1;
            var t5 = ctx.R5;
            ctx.R5 = t5 + 70;
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0;
            ctx.C = ctx.R5 < t5;
            ctx.V = (int)((t5 ^ ctx.R5) & (70u ^ ctx.R5)) < 0;
            Write16(ctx.R5, (ushort)ctx.R0);
            // Releases the 72-byte scratch area first so R13 points at the six pushed words again.
            // Popping R3 gives the caller back its R3 even though it served as an argument.
            ctx.R13 += 72;
            var t2 = ctx.R13;
            ctx.R3 = Read32(t2);
            ctx.R4 = Read32(t2 + 4);
            ctx.R5 = Read32(t2 + 8);
            ctx.R6 = Read32(t2 + 12);
            ctx.R7 = Read32(t2 + 16);
            var t3 = Read32(t2 + 20);
            Cycles -= SequentialSaving(t2, 6, false);
            ctx.R13 = t2 + 24;
            Cycles += JumpCycles(t3, (t3 & 1) != 0);
            if ((t3 & ~1u) != FUNEND_02071B61) {
                // The guarded span is 0x02071A7A..0x02071AEF, since 0x02071A7A + 118 = 0x02071AF0.
                if ((t3 & ~1u) - 0x02071A7A < 118)
                    throw JumpError("FUN_02071A78", 0x02071AE0, t3);
                var FUNRETTO_02071E84 = ctx.R14;
                IndirectJump(ctx, t3);
                TailJump(ctx, FUNRETTO_02071E84, FUNEND_02071B61);
            }
            // Copies bit 0 of the return address into CPSR bit 5, so the Thumb state follows the
            // return address.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (t3 & 1) << 5, 0xFF);
        }
    }
}
