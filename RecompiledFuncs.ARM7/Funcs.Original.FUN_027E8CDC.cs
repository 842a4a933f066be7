/*
 * Runs one ARM7 routine on a guest context. It saves R3–R11 and LR, reserves a 512-byte stack
 * buffer, and passes that buffer to a chain of helper calls, each returning a pointer whose
 * halfword at offset 4 acts as a status. A nonzero status stores a per-step code through the
 * pointer that arrived in R0, copies the status through the pointer that arrived in R1, and
 * returns 0. When every check passes, values from the results and constants are written into a
 * structure reached through a loaded pointer, and the routine returns 1. Each call site is also a
 * resume point, and cycles are charged throughout with scheduler events handled at entry.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E8CDC(RecompContext ctx) {
            Recomp.NoteEntry(0x27E8CDCu);
            // LR with bit 0 cleared; the epilogue compares the popped return address against it to
            // choose between a plain return and an indirect jump.
            uint entryReturn = ctx.R14 & ~1u;
            // On resume, the prologue is skipped and control enters just after the call whose
            // return address matches. The code after each label reads only ctx registers and
            // memory, so those must still hold the state from that call site.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x27E8D04u)) goto _skip_resume_0;
                if (Recomp.TakePendingResume(0x27E8D2Cu)) goto _skip_resume_1;
                if (Recomp.TakePendingResume(0x27E8D70u)) goto _skip_resume_2;
                if (Recomp.TakePendingResume(0x27E8DA8u)) goto _skip_resume_3;
                if (Recomp.TakePendingResume(0x27E8DC4u)) goto _skip_resume_4;
                if (Recomp.TakePendingResume(0x27E8DECu)) goto _skip_resume_5;
                if (Recomp.TakePendingResume(0x27E8E20u)) goto _skip_resume_6;
                if (Recomp.TakePendingResume(0x27E8E48u)) goto _skip_resume_7;
                if (Recomp.TakePendingResume(0x27E8E78u)) goto _skip_resume_8;
                if (Recomp.TakePendingResume(0x27E8E84u)) goto _skip_resume_9;
                if (Recomp.TakePendingResume(0x27E8EA4u)) goto _skip_resume_10;
            }
            Scheduler.Cycles += 58;
            Recomp.NoteBlock(ctx, 0x27E8CDCu);
            // Events are handled before any guest memory is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E8CDCu);
            uint sp = ctx.R13;
            // Ten words are pushed at SP-40 upward, R3 lowest and LR at SP-4, in the same order
            // the epilogue pops them.
            uint r1 = sp - 40;
            Memory.Write32(r1, ctx.R3);
            Memory.Write32(r1 + 4, ctx.R4);
            Memory.Write32(r1 + 8, ctx.R5);
            Memory.Write32(r1 + 12, ctx.R6);
            Memory.Write32(r1 + 16, ctx.R7);
            Memory.Write32(r1 + 20, ctx.R8);
            Memory.Write32(r1 + 24, ctx.R9);
            Memory.Write32(r1 + 28, ctx.R10);
            Memory.Write32(r1 + 32, ctx.R11);
            Memory.Write32(r1 + 36, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r1, 10);
            ctx.R13 = sp - 40;
            // 512 more bytes of locals. R11 keeps this base and is passed as R0 to each
            // buffer-filling call.
            ctx.R13 = ctx.R13 - 512;
            ctx.R2 = Loads.Word(0x27E8EB0);
            ctx.R11 = ctx.R13;
            ctx.R10 = ctx.R0;
            ctx.R0 = ctx.R11;
            ctx.R9 = ctx.R1;
            // R8 points at the structure that receives results; it is read at offset 1360 through
            // the pointer held in the literal word.
            ctx.R8 = Loads.Word(ctx.R2 + 1360);
            // R7 stays 0 throughout; it is the failure return value and the zero word stored at
            // R8+1980.
            ctx.R7 = 0;
            Scheduler.Cycles += 22;
            // Each call sets LR to its return address and registers it as active. After the call,
            // if unwinding is in progress and cannot resume here, the routine returns without
            // running its epilogue.
            ctx.R14 = 0x27E8D04u; Recomp.PushActiveCall(0x27E8D04u);
            Funcs.FUN_027E37CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E8D04u)) return;
        _skip_resume_0:;
            Scheduler.Cycles += 34;
            // The halfword at R0+4 is compared with zero. All four flags are set as a compare
            // would set them, but only Z steers the code below.
            ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            uint r2 = ctx.R1;
            uint r3 = 0;
            uint r4 = r2 - r3;
            ctx.N = (int)r4 < 0;
            ctx.Z = r4 == 0;
            ctx.C = r2 >= r3;
            ctx.V = (int)((r2 ^ r3) & (r2 ^ r4)) < 0;
            // Nonzero status: code 772 goes to the halfword at R10, the status is reread and
            // stored at R9, and R0 becomes 0 before the jump to the epilogue. The reread must come
            // before R0 is overwritten, since R0 still points at the result.
            if (!ctx.Z) ctx.R1 = 772;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R10, (ushort)(ctx.R1));
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            }
            if (!ctx.Z) ctx.R0 = ctx.R7;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9, (ushort)(ctx.R1));
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto _skip_resume_10;
            }
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R11;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x27E8D2Cu; Recomp.PushActiveCall(0x27E8D2Cu);
            Funcs.FUN_027E379C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E8D2Cu)) return;
        _skip_resume_1:;
            Scheduler.Cycles += 34;
            ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            uint r5 = ctx.R1;
            uint r6 = 0;
            uint r7 = r5 - r6;
            ctx.N = (int)r7 < 0;
            ctx.Z = r7 == 0;
            ctx.C = r5 >= r6;
            ctx.V = (int)((r5 ^ r6) & (r5 ^ r7)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                // The failure code for this step comes from a literal word, and only its low 16
                // bits are stored.
                ctx.R1 = Loads.Word(0x27E8EB4);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R10, (ushort)(ctx.R1));
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            }
            if (!ctx.Z) ctx.R0 = ctx.R7;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9, (ushort)(ctx.R1));
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto _skip_resume_10;
            }
            Scheduler.Cycles += 82;
            // Both checks passed: halfwords 200 and 2000 are stored at offsets 0 and 4 of the
            // block whose address is in a literal, and the low half of the literal in R4 at offset
            // 44. R4 is kept to build the next failure code.
            ctx.R1 = Loads.Word(0x27E8EB8);
            ctx.R0 = 200;
            Memory.Write16(ctx.R1, (ushort)(ctx.R0));
            ctx.R0 = 2000;
            Memory.Write16(ctx.R1 + 4, (ushort)(ctx.R0));
            ctx.R4 = Loads.Word(0x27E8EBC);
            ctx.R0 = ctx.R11;
            Memory.Write16(ctx.R1 + 44, (ushort)(ctx.R4));
            Scheduler.Cycles += 22;
            ctx.R14 = 0x27E8D70u; Recomp.PushActiveCall(0x27E8D70u);
            Funcs.FUN_027E3758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E8D70u)) return;
        _skip_resume_2:;
            Scheduler.Cycles += 34;
            ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            uint r8 = ctx.R1;
            uint r9 = 0;
            uint r10 = r8 - r9;
            ctx.N = (int)r10 < 0;
            ctx.Z = r10 == 0;
            ctx.C = r8 >= r9;
            ctx.V = (int)((r8 ^ r9) & (r8 ^ r10)) < 0;
            // The failure code here is R4+129, derived from the literal loaded before the call.
            if (!ctx.Z) ctx.R1 = ctx.R4 + 129;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R10, (ushort)(ctx.R1));
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            }
            if (!ctx.Z) ctx.R0 = ctx.R7;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9, (ushort)(ctx.R1));
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto _skip_resume_10;
            }
            Scheduler.Cycles += 40;
            ctx.R2 = Loads.Halfword(ctx.R0 + 6);
            ctx.R1 = ctx.R8 + 256;
            // Shifting left 15 and then right 16 keeps bits 1 to 15 of the halfword, so R0 is half
            // of it rounded down; for 101 the call gets 50. The raw halfword is stored at R8+500.
            ctx.R0 = ctx.R2 << 15;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write16(ctx.R1 + 244, (ushort)(ctx.R2));
            Scheduler.Cycles += 4;
            ctx.R14 = 0x27E8DA8u; Recomp.PushActiveCall(0x27E8DA8u);
            Funcs.FUN_0380510C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E8DA8u)) return;
        _skip_resume_3:;
            Scheduler.Cycles += 44;
            ctx.R1 = ctx.R8 + 256;
            // The call's result is stored at R8+502, next to the raw value.
            Memory.Write16(ctx.R1 + 246, (ushort)(ctx.R0));
            ctx.R1 = Loads.Word(0x27E8EC0);
            ctx.R0 = ctx.R11;
            // This call's outcome is not checked. It receives the buffer, a literal word, 40 and
            // 5.
            ctx.R2 = 40;
            ctx.R3 = 5;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x27E8DC4u; Recomp.PushActiveCall(0x27E8DC4u);
            Funcs.FUN_027E34F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E8DC4u)) return;
        _skip_resume_4:;
            Scheduler.Cycles += 98;
            ctx.R0 = Loads.Word(0x27E8EC4);
            ctx.R6 = 2;
            // R8+1976 and R8+1980 get a literal word and zero, and halfwords 2 and 1 go to R8+492
            // and R8+494. R6=2 and R5=1 also feed later failure codes and the return value.
            Memory.Write32(ctx.R8 + 1976, ctx.R0);
            Memory.Write32(ctx.R8 + 1980, ctx.R7);
            ctx.R0 = ctx.R8 + 256;
            Memory.Write16(ctx.R0 + 236, (ushort)(ctx.R6));
            ctx.R5 = 1;
            Memory.Write16(ctx.R0 + 238, (ushort)(ctx.R5));
            ctx.R0 = ctx.R11;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x27E8DECu; Recomp.PushActiveCall(0x27E8DECu);
            Funcs.FUN_027E37F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E8DECu)) return;
        _skip_resume_5:;
            Scheduler.Cycles += 38;
            // The result pointer is kept in R4 because its fields from offset 6 onward are read
            // after the next call.
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R4 + 4);
            uint r11 = ctx.R0;
            uint r12 = 0;
            uint r13 = r11 - r12;
            ctx.N = (int)r13 < 0;
            ctx.Z = r13 == 0;
            ctx.C = r11 >= r12;
            ctx.V = (int)((r11 ^ r12) & (r11 ^ r13)) < 0;
            // The failure code is R6+772, which is 774. On this path R0 carries the code and R1
            // carries the reread status.
            if (!ctx.Z) ctx.R0 = ctx.R6 + 772;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R10, (ushort)(ctx.R0));
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Halfword(ctx.R4 + 4);
            }
            if (!ctx.Z) ctx.R0 = ctx.R7;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9, (ushort)(ctx.R1));
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto _skip_resume_10;
            }
            Scheduler.Cycles += 16;
            // Called with R4+6, R8+32 and 8.
            ctx.R0 = ctx.R4 + 6;
            ctx.R1 = ctx.R8 + 32;
            ctx.R2 = 8;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x27E8E20u; Recomp.PushActiveCall(0x27E8E20u);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E8E20u)) return;
        _skip_resume_6:;
            Scheduler.Cycles += 104;
            // Four halfwords from offsets 14, 16, 18 and 20 go to R8+40, 44, 46 and 42. The last
            // source lands at 42, before the other two destinations, not in sequence.
            ctx.R1 = Loads.Halfword(ctx.R4 + 14);
            ctx.R0 = ctx.R11;
            Memory.Write16(ctx.R8 + 40, (ushort)(ctx.R1));
            ctx.R1 = Loads.Halfword(ctx.R4 + 16);
            Memory.Write16(ctx.R8 + 44, (ushort)(ctx.R1));
            ctx.R1 = Loads.Halfword(ctx.R4 + 18);
            Memory.Write16(ctx.R8 + 46, (ushort)(ctx.R1));
            ctx.R1 = Loads.Halfword(ctx.R4 + 20);
            Memory.Write16(ctx.R8 + 42, (ushort)(ctx.R1));
            Scheduler.Cycles += 22;
            ctx.R14 = 0x27E8E48u; Recomp.PushActiveCall(0x27E8E48u);
            Funcs.FUN_027E3740(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E8E48u)) return;
        _skip_resume_7:;
            Scheduler.Cycles += 34;
            ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            uint r14 = ctx.R1;
            uint r15 = 0;
            uint r16 = r14 - r15;
            ctx.N = (int)r16 < 0;
            ctx.Z = r16 == 0;
            ctx.C = r14 >= r15;
            ctx.V = (int)((r14 ^ r15) & (r14 ^ r16)) < 0;
            // The failure code is R5+640, which is 641.
            if (!ctx.Z) ctx.R1 = ctx.R5 + 640;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R10, (ushort)(ctx.R1));
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            }
            if (!ctx.Z) ctx.R0 = ctx.R7;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9, (ushort)(ctx.R1));
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto _skip_resume_10;
            }
            Scheduler.Cycles += 16;
            // Called with this result pointer plus 6, R8+224 and 6.
            ctx.R0 = ctx.R0 + 6;
            ctx.R1 = ctx.R8 + 224;
            ctx.R2 = 6;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x27E8E78u; Recomp.PushActiveCall(0x27E8E78u);
            Funcs.FUN_037FE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E8E78u)) return;
        _skip_resume_8:;
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R11;
            // R1 is 1 for this call.
            ctx.R1 = ctx.R5;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x27E8E84u; Recomp.PushActiveCall(0x27E8E84u);
            Funcs.FUN_027E35B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E8E84u)) return;
        _skip_resume_9:;
            Scheduler.Cycles += 34;
            ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            uint r17 = ctx.R1;
            uint r18 = 0;
            uint r19 = r17 - r18;
            ctx.N = (int)r19 < 0;
            ctx.Z = r19 == 0;
            ctx.C = r17 >= r18;
            ctx.V = (int)((r17 ^ r18) & (r17 ^ r19)) < 0;
            // The failure code is R5+532, which is 533.
            if (!ctx.Z) ctx.R1 = ctx.R5 + 532;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R10, (ushort)(ctx.R1));
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            }
            if (!ctx.Z) ctx.R0 = ctx.R7;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9, (ushort)(ctx.R1));
            }
            // The last check passed, so the routine returns 1 from R5; every failure path leaves 0
            // from R7 instead.
            if (ctx.Z) ctx.R0 = ctx.R5;
        _skip_resume_10:;
            // Epilogue: releases the 512-byte buffer, pops the saved registers and LR, then
            // dispatches on the popped return address.
            while (true) {
                Scheduler.Cycles += 14;
                ctx.R13 = ctx.R13 + 512;
                uint r21 = ctx.R13;
                uint r22 = r21;
                ctx.R3 = Memory.Read32(r22);
                ctx.R4 = Memory.Read32(r22 + 4);
                ctx.R5 = Memory.Read32(r22 + 8);
                ctx.R6 = Memory.Read32(r22 + 12);
                ctx.R7 = Memory.Read32(r22 + 16);
                ctx.R8 = Memory.Read32(r22 + 20);
                ctx.R9 = Memory.Read32(r22 + 24);
                ctx.R10 = Memory.Read32(r22 + 28);
                ctx.R11 = Memory.Read32(r22 + 32);
                ctx.R14 = Memory.Read32(r22 + 36);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r22, 10);
                ctx.R13 = r21 + 40;
                uint r23 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r23, (r23 & 1) != 0);
                // A popped address equal to the caller's return ends the loop, and the epilogue's
                // own address runs the pop again. Unsigned subtraction makes addresses below
                // 0x27E8CDE wrap high, so a single compare catches 0x27E8CDE through 0x27E8EAF and
                // raises a jump error. Any address outside that range goes through an indirect
                // jump and then a tail jump.
                if ((r23 & ~1u) != entryReturn) {
                    if ((r23 & ~1u) == 0x27E8EA4u) continue;
                    if ((r23 & ~1u) - 0x27E8CDEu < 0x1D2u) throw Recomp.JumpError("FUN_027E8CDC", 0x27E8EACu, r23);
                    uint returnLr = ctx.R14;
                    Recomp.IndirectJump(ctx, r23);
                    Recomp.TailJump(ctx, returnLr, entryReturn);
                }
                break;
            }
            // Bit 5 of CPSR is replaced by bit 0 of LR, so an odd return address continues in
            // Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
    }
}
