/*
 * ARM7 routines run as C# against the registers in RecompContext and emulated memory, charging
 * each block's cycles and servicing scheduler events whenever Cycles reaches NextEvent. Calls are
 * bracketed by PushActiveCall and PopActiveCall, and a pending-resume check at entry lets an
 * unwound routine be re-entered just past the call it left from. Two routines raise or lower a
 * 32-bit counter in memory between calls to FUN_037FE584 and FUN_037FE598. FUN_037FCBAC builds a
 * register block and FUN_037FCC18 saves one, and FUN_037FCC4C loads such a block to resume
 * execution from it. FUN_037FCC78 fills an eight-word record, while FUN_037FCCA0 and
 * static_1_037FCCC0 pass state in R4–R7 on the way to FUN_037FCCE0.
 */
using System.Runtime;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Increments the word at offset 4 of the object whose address is the literal word at
        /// 0x037FCB70, and returns the previous value in R0 unless the counter is 0xFFFFFFFF. The
        /// read-modify-write sits between FUN_037FE584 and FUN_037FE598. R0 from the first call is
        /// not touched before the second, so it passes straight through.
        /// </summary>
        public static void FUN_037FCB40(RecompContext ctx)
        {
            NoteEntry(0x037FCB40);
            // This is the entry return address with the Thumb bit cleared. The exit compares LR
            // against it to tell a plain return from a jump elsewhere.
            uint __retLR = ctx.R14 & ~1u;
            // On re-entry with a pending resume at one of this function's two return addresses,
            // control skips the prologue and the finished steps and continues just after that
            // call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x037FCB48)) goto __resume_37FCB48;
                if (TakePendingResume(0x037FCB64)) goto __resume_37FCB64;
            }
            Cycles += 4;
            NoteBlock(ctx, 0x037FCB40);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCB40);
            {
                // Pushes R4 and LR, 8 bytes with R4 at the lower address, to match the pop before
                // return. SequentialSaving credits back the cycles that a burst transfer saves.
                uint __sp = ctx.R13;
                Write32(__sp - 8, ctx.R4);
                Write32(__sp - 4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(__sp - 8, 2);
                ctx.R13 = __sp - 8;
            }
            Cycles += 4;
            ctx.R14 = 0x037FCB48;
            PushActiveCall(0x037FCB48);
            Funcs.FUN_037FE584(ctx);
            PopActiveCall();
            // When unwinding and this is not the resume point, it returns at once. The emulated
            // stack frame stays pushed so that the resumed run can pop it.
            if (IsUnwinding && !TryResumeAt(0x037FCB48)) return;
            __resume_37FCB48:
            Cycles += 18;
            // R1 is the address held in the literal word at 0x037FCB70, and the counter is the
            // word at R1+4.
            ctx.R1 = Word(0x037FCB70);
            ctx.R3 = Word(ctx.R1 + 0x4);
            {
                // Adds 1 with flags. Carry is set only when R3 is 0xFFFFFFFF, because the sum
                // wraps to 0. Example: with R3 = 5 the carry is clear, so 6 is stored and R4 = 5.
                uint __rd = ctx.R3 + 1;
                ctx.N = (int)__rd < 0; ctx.Z = __rd == 0; ctx.C = __rd < ctx.R3; ctx.V = (int)((ctx.R3 ^ __rd) & (1u ^ __rd)) < 0;
            }
            // With carry set, all three conditional steps are skipped. The counter stays at
            // 0xFFFFFFFF and R4 keeps the value it had on entry.
            if (!ctx.C) ctx.R2 = ctx.R3 + 1;
            if (!ctx.C) Memory.Write32(ctx.R1 + 0x4, ctx.R2);
            if (!ctx.C) ctx.R4 = ctx.R3;
            Cycles += 4;
            ctx.R14 = 0x037FCB64;
            PushActiveCall(0x037FCB64);
            Funcs.FUN_037FE598(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FCB64)) return;
            __resume_37FCB64:
            Cycles += 8;
            ctx.R0 = ctx.R4;
            {
                uint __sp = ctx.R13;
                ctx.R4 = Memory.Read32(__sp);
                ctx.R14 = Memory.Read32(__sp + 4);
                Cycles -= CPUTiming.SequentialSaving(__sp, 2);
                ctx.R13 = __sp + 8;
            }
            {
                // An exit target equal to the entry LR is an ordinary return. Any other target is
                // dispatched as an indirect jump.
                uint __target = ctx.R14;
                Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                if ((__target & ~1u) != __retLR)
                {
                    uint __tbl = __target & ~1u;
                    // Because the subtraction is unsigned, this is true only for targets
                    // 0x037FCB42 to 0x037FCB6F, which lie inside this function after its entry,
                    // and those raise JumpError. Lower targets wrap to a large value and pass.
                    if (__tbl - 0x037FCB42 < 0x2E)
                        throw JumpError("FUN_037FCB40", 0x037FCB6C, __target);
                    uint __nextLr = ctx.R14;
                    IndirectJump(ctx, __target);
                    TailJump(ctx, __nextLr, __retLR);
                }
                // Copies bit 0 of the return address into CPSR bit 5, so a return to an odd
                // address resumes in Thumb state, as an ARM BX does.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            }
        }

        /// <summary>
        /// Decrements the word at offset 4 of the object addressed by the literal at 0x037FCBA8
        /// unless it is already zero, and returns the old value or 0. After restoring R4 and LR it
        /// continues into FUN_037FCBA4, which performs the return.
        /// </summary>
        public static void FUN_037FCB74(RecompContext ctx)
        {
            NoteEntry(0x037FCB74);
            if (HasPendingResume)
            {
                if (TakePendingResume(0x037FCB7C)) goto __resume_37FCB7C;
                if (TakePendingResume(0x037FCB9C)) goto __resume_37FCB9C;
            }
            Cycles += 4;
            NoteBlock(ctx, 0x037FCB74);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCB74);
            {
                uint __sp = ctx.R13;
                Write32(__sp - 8, ctx.R4);
                Write32(__sp - 4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(__sp - 8, 2);
                ctx.R13 = __sp - 8;
            }
            Cycles += 4;
            ctx.R14 = 0x037FCB7C;
            PushActiveCall(0x037FCB7C);
            Funcs.FUN_037FE584(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FCB7C)) return;
            __resume_37FCB7C:
            Cycles += 20;
            ctx.R1 = Word(0x037FCBA8);
            // R4 is preset to 0 so that a zero counter returns 0.
            ctx.R4 = 0;
            ctx.R3 = Word(ctx.R1 + 0x4);
            {
                // Compares with 0, and Z is set only when the counter is 0. Example: R3 = 3 stores
                // 2 and returns 3, while R3 = 0 stores nothing and returns 0.
                uint __rd = ctx.R3 - 0;
                ctx.N = (int)__rd < 0; ctx.Z = __rd == 0; ctx.C = ctx.R3 >= 0; ctx.V = false;
            }
            // Skipping on zero keeps the counter from wrapping to 0xFFFFFFFF.
            if (!ctx.Z) ctx.R2 = ctx.R3 - 1;
            if (!ctx.Z) Memory.Write32(ctx.R1 + 0x4, ctx.R2);
            if (!ctx.Z) ctx.R4 = ctx.R3;
            Cycles += 4;
            ctx.R14 = 0x037FCB9C;
            PushActiveCall(0x037FCB9C);
            Funcs.FUN_037FE598(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FCB9C)) return;
            __resume_37FCB9C:
            Cycles += 6;
            ctx.R0 = ctx.R4;
            {
                uint __sp = ctx.R13;
                ctx.R4 = Memory.Read32(__sp);
                ctx.R14 = Memory.Read32(__sp + 4);
                Cycles -= CPUTiming.SequentialSaving(__sp, 2);
                ctx.R13 = __sp + 8;
            }
            // The popped LR is the caller's return address, which FUN_037FCBA4 uses as its exit
            // target.
            Funcs.FUN_037FCBA4(ctx);
        }

        /// <summary>
        /// Only returns to LR: it charges two cycles, services events and applies the Thumb bit
        /// from LR.
        /// </summary>
        public static void FUN_037FCBA4(RecompContext ctx)
        {
            NoteEntry(0x037FCBA4);
            uint __retLR = ctx.R14 & ~1u;
            Cycles += 2;
            NoteBlock(ctx, 0x037FCBA4);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCBA4);
            {
                uint __target = ctx.R14;
                Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                if ((__target & ~1u) != __retLR)
                {
                    uint __tbl = __target & ~1u;
                    if (__tbl - 0x037FCBA6 < 0x02)
                        throw JumpError("FUN_037FCBA4", 0x037FCBA4, __target);
                    uint __nextLr = ctx.R14;
                    IndirectJump(ctx, __target);
                    TailJump(ctx, __nextLr, __retLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            }
        }

        /// <summary>
        /// Fills the register block at R0 so that loading it with FUN_037FCC4C starts code at
        /// address R1, with R2 as the 0xD3-mode R13. R0–R12 and LR are zeroed, and the R13 slot is
        /// set 0x40 bytes or more below R2.
        /// </summary>
        public static void FUN_037FCBAC(RecompContext ctx)
        {
            NoteEntry(0x037FCBAC);
            uint __retLR = ctx.R14 & ~1u;
            Cycles += 54;
            NoteBlock(ctx, 0x037FCBAC);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCBAC);
            // The word at +0x40 holds R1 + 4 because FUN_037FCC4C subtracts 4 when it resumes,
            // which lands exactly on R1.
            ctx.R1 = ctx.R1 + 4;
            Memory.Write32(ctx.R0 + 0x40, ctx.R1);
            Memory.Write32(ctx.R0 + 0x44, ctx.R2);
            // The R13 slot at +0x38 gets R2 - 0x40, moved down another 4 when bit 2 is set, so a
            // word-aligned R2 yields an 8-byte-aligned value. Example: R2 = 0x02380FFC gives
            // 0x02380FBC, which has bit 2 set, so 0x02380FB8 is stored.
            ctx.R2 = ctx.R2 - 0x40;
            {
                uint __rd = ctx.R2 & 4;
                ctx.Z = __rd == 0;
            }
            if (!ctx.Z) ctx.R2 = ctx.R2 - 4;
            Memory.Write32(ctx.R0 + 0x38, ctx.R2);
            {
                // Bit 0 of R1 is unchanged by the earlier +4. It selects 0x3F when odd and 0x1F
                // when even, and these differ only in bit 5, the CPSR Thumb bit, so an odd entry
                // address starts in Thumb state.
                uint __rd = ctx.R1 & 1;
                ctx.N = (int)__rd < 0; ctx.Z = __rd == 0; ctx.R1 = __rd;
            }
            if (!ctx.Z) ctx.R1 = 0x3F;
            if (ctx.Z) ctx.R1 = 0x1F;
            // The status word at +0 becomes SPSR, and then CPSR, when the block is loaded.
            Memory.Write32(ctx.R0, ctx.R1);
            // Zeroes the slots for R0–R12 (+4 to +0x34) and for LR (+0x3C). The R13 slot at +0x38
            // was written above and is skipped.
            ctx.R1 = 0;
            Memory.Write32(ctx.R0 + 0x4, ctx.R1);
            Memory.Write32(ctx.R0 + 0x8, ctx.R1);
            Memory.Write32(ctx.R0 + 0xC, ctx.R1);
            Memory.Write32(ctx.R0 + 0x10, ctx.R1);
            Memory.Write32(ctx.R0 + 0x14, ctx.R1);
            Memory.Write32(ctx.R0 + 0x18, ctx.R1);
            Memory.Write32(ctx.R0 + 0x1C, ctx.R1);
            Memory.Write32(ctx.R0 + 0x20, ctx.R1);
            Memory.Write32(ctx.R0 + 0x24, ctx.R1);
            Memory.Write32(ctx.R0 + 0x28, ctx.R1);
            Memory.Write32(ctx.R0 + 0x2c, ctx.R1);
            Memory.Write32(ctx.R0 + 0x30, ctx.R1);
            Memory.Write32(ctx.R0 + 0x34, ctx.R1);
            Memory.Write32(ctx.R0 + 0x3c, ctx.R1);
            {
                uint __target = ctx.R14;
                Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                if ((__target & ~1u) != __retLR)
                {
                    uint __tbl = __target & ~1u;
                    if (__tbl - 0x037FCBAE < 0x6A)
                        throw JumpError("FUN_037FCBAC", 0x037FCC14, __target);
                    uint __nextLr = ctx.R14;
                    IndirectJump(ctx, __target);
                    TailJump(ctx, __nextLr, __retLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            }
        }

        /// <summary>
        /// Saves the current registers into the block at R0 in the same layout, then returns 0
        /// through FUN_037FCC48. The saved R0 is 1 and the saved resume word is 0x037FCC4C. A later
        /// FUN_037FCC4C on this block therefore resumes at 0x037FCC48, and this call returns a
        /// second time with R0 = 1 and the saved LR.
        /// </summary>
        public static void FUN_037FCC18(RecompContext ctx)
        {
            NoteEntry(0x037FCC18);
            Cycles += 24;
            NoteBlock(ctx, 0x037FCC18);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCC18);
            ctx.R1 = ctx.R0;
            // R2 keeps the caller's CPSR, which is stored at +0 and used below to switch back.
            ctx.R2 = ctx.CPSR;
            {
                uint __target = ctx.R1 + 0x4;
                Memory.Write32(ctx.R1, ctx.R2);
                ctx.R1 = __target;
            }
            // Briefly enters the 0xD3 mode so that the R13 stored next, at block+0x44 (R1 + 0x40),
            // is that mode's banked stack pointer.
            ctx.R0 = 0xd3;
            ctx.WriteCPSR(ctx.R0, 1);
            NoteBlock(ctx, 0x037FCC2C);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCC2C);
            Memory.Write32(ctx.R1 + 0x40, ctx.R13);
            // Returns to the caller's mode using the CPSR kept in R2.
            ctx.WriteCPSR(ctx.R2, 1);
            NoteBlock(ctx, 0x037FCC34);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCC34);
            ctx.R0 = 1;
            {
                // Stores R0–R14 at +4 to +0x3C. The R1 slot holds block+4 and the R2 slot holds
                // the caller's CPSR, not their values on entry.
                uint __sp = ctx.R1;
                Write32(__sp + 0, ctx.R0);
                Write32(__sp + 4, ctx.R1);
                Write32(__sp + 8, ctx.R2);
                Write32(__sp + 12, ctx.R3);
                Write32(__sp + 16, ctx.R4);
                Write32(__sp + 20, ctx.R5);
                Write32(__sp + 24, ctx.R6);
                Write32(__sp + 28, ctx.R7);
                Write32(__sp + 32, ctx.R8);
                Write32(__sp + 36, ctx.R9);
                Write32(__sp + 40, ctx.R10);
                Write32(__sp + 44, ctx.R11);
                Write32(__sp + 48, ctx.R12);
                Write32(__sp + 52, ctx.R13);
                Write32(__sp + 56, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(__sp, 15);
            }
            // The loader subtracts 4 from this word, giving 0x037FCC48.
            ctx.R0 = 0x037FCC4C;
            Memory.Write32(ctx.R1 + 0x3c, ctx.R0);
            ctx.R0 = 0;
            Funcs.FUN_037FCC48(ctx);
        }

        /// <summary>
        /// Plain return to LR. It is the exit of FUN_037FCC18 and also the point, 0x037FCC48, where
        /// loading a block saved by FUN_037FCC18 resumes.
        /// </summary>
        public static void FUN_037FCC48(RecompContext ctx)
        {
            NoteEntry(0x037FCC48);
            uint __retLR = ctx.R14 & ~1u;
            Cycles += 2;
            NoteBlock(ctx, 0x037FCC48);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCC48);
            {
                uint __target = ctx.R14;
                Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                if ((__target & ~1u) != __retLR)
                {
                    uint __tbl = __target & ~1u;
                    if (__tbl - 0x037FCC4A < 0x02)
                        throw JumpError("FUN_037FCC48", 0x037FCC48, __target);
                    uint __nextLr = ctx.R14;
                    IndirectJump(ctx, __target);
                    TailJump(ctx, __nextLr, __retLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            }
        }

        /// <summary>
        /// Loads the register block at R0 and continues from it without returning to the caller. It
        /// sets SPSR from +0, R13 from +0x44 and LR from +0x40, then reloads R0–R14 and copies SPSR
        /// into CPSR.
        /// </summary>
        public static void FUN_037FCC4C(RecompContext ctx)
        {
            NoteEntry(0x037FCC4C);
            Cycles += 30;
            NoteBlock(ctx, 0x037FCC4C);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCC4C);
            ctx.R1 = ctx.CPSR;
            // Clears the mode bits and ORs in 0xD3 while keeping the other status bits, so the
            // SPSR, R13 and LR written next belong to that mode.
            ctx.R1 = ctx.R1 & ~0x1fu;
            ctx.R1 = ctx.R1 | 0xD3;
            ctx.WriteCPSR(ctx.R1, 1);
            NoteBlock(ctx, 0x037FCC5C);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCC5C);
            {
                // R0 is advanced to block+4. As a result the status word is read at R0 - 4, and
                // the offsets +0x40 and +0x3C below mean block+0x44 and block+0x40.
                uint __target = ctx.R0 + 4;
                ctx.R0 = __target;
            }
            ctx.R1 = Word(ctx.R0 - 0x4);
            ctx.WriteSPSR(ctx.R1, 0xf);
            ctx.R13 = Word(ctx.R0 + 0x40);
            ctx.R14 = Word(ctx.R0 + 0x3c);
            {
                uint __sp = ctx.R0;
                ctx.R0 = Memory.Read32(__sp + 0);
                ctx.R1 = Memory.Read32(__sp + 4);
                ctx.R2 = Memory.Read32(__sp + 8);
                ctx.R3 = Memory.Read32(__sp + 12);
                ctx.R4 = Memory.Read32(__sp + 16);
                ctx.R5 = Memory.Read32(__sp + 20);
                ctx.R6 = Memory.Read32(__sp + 24);
                ctx.R7 = Memory.Read32(__sp + 28);
                // R8–R14 are written through WriteUserRegister, so they land in the user bank
                // instead of overwriting the current mode's R13 and LR that were just set.
                ctx.WriteUserRegister(8, Memory.Read32(__sp + 32));
                ctx.WriteUserRegister(9, Memory.Read32(__sp + 36));
                ctx.WriteUserRegister(10, Memory.Read32(__sp + 40));
                ctx.WriteUserRegister(11, Memory.Read32(__sp + 44));
                ctx.WriteUserRegister(12, Memory.Read32(__sp + 48));
                ctx.WriteUserRegister(13, Memory.Read32(__sp + 52));
                ctx.WriteUserRegister(14, Memory.Read32(__sp + 56));
                Cycles -= CPUTiming.SequentialSaving(__sp, 15);
            }
            {
                // Resumes at LR minus 4. Restoring CPSR from SPSR switches mode and Thumb state,
                // and JumpCycles reads the Thumb bit from the new CPSR.
                uint __target = ctx.R14 - 4;
                ctx.WriteCPSR(ctx.SPSR, 9);
                Cycles += CPUTiming.JumpCycles(__target, (ctx.CPSR & 0x20u) != 0);
                ReturnFromException(ctx, __target);
            }
        }

        /// <summary>
        /// Initialises eight words at R0: +0x10 gets R1, +0x14 gets R2, and +0, +4, +8, +0xC, +0x18
        /// and +0x1C get 0. R3 is left at 0.
        /// </summary>
        public static void FUN_037FCC78(RecompContext ctx)
        {
            NoteEntry(0x037FCC78);
            uint __retLR = ctx.R14 & ~1u;
            Cycles += 20;
            NoteBlock(ctx, 0x037FCC78);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCC78);
            ctx.R3 = 0;
            Memory.Write32(ctx.R0 + 0x4, ctx.R3);
            Memory.Write32(ctx.R0 + 0x0, ctx.R3);
            Memory.Write32(ctx.R0 + 0xC, ctx.R3);
            Memory.Write32(ctx.R0 + 0x8, ctx.R3);
            Memory.Write32(ctx.R0 + 0x10, ctx.R1);
            Memory.Write32(ctx.R0 + 0x14, ctx.R2);
            Memory.Write32(ctx.R0 + 0x18, ctx.R3);
            Memory.Write32(ctx.R0 + 0x1C, ctx.R3);
            {
                uint __target = ctx.R14;
                Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                if ((__target & ~1u) != __retLR)
                {
                    uint __tbl = __target & ~1u;
                    if (__tbl - 0x037FCC7A < 0x26)
                        throw JumpError("FUN_037FCC78", 0x037FCC9C, __target);
                    uint __nextLr = ctx.R14;
                    IndirectJump(ctx, __target);
                    TailJump(ctx, __nextLr, __retLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            }
        }

        /// <summary>
        /// Keeps its arguments in callee-saved registers (R6 = R0, R5 = R1, R7 = R2) and stores the
        /// result of FUN_037FE584 in R4. It then reduces R7 to bit 0 of the third argument and
        /// continues in FUN_037FCCE0.
        /// </summary>
        public static void FUN_037FCCA0(RecompContext ctx)
        {
            NoteEntry(0x037FCCA0);
            uint __retLR = ctx.R14 & ~1u;
            // With a pending resume at 0x037FCCB4, the prologue and the call are skipped and
            // execution continues from the step after the call.
            if (!HasPendingResume || !TakePendingResume(0x037FCCB4))
            {
                Cycles += 10;
                NoteBlock(ctx, 0x037FCCA0);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCCA0);
                {
                    // Pushes R3–R7 and LR, 24 bytes, which lowers R13 by 24.
                    uint __sp = ctx.R13;
                    Write32(__sp - 24, ctx.R3);
                    Write32(__sp - 20, ctx.R4);
                    Write32(__sp - 16, ctx.R5);
                    Write32(__sp - 12, ctx.R6);
                    Write32(__sp - 8, ctx.R7);
                    Write32(__sp - 4, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(__sp - 24, 6);
                    ctx.R13 = __sp - 24;
                }
                ctx.R7 = ctx.R2;
                ctx.R6 = ctx.R0;
                ctx.R5 = ctx.R1;
                Cycles += 4;
                ctx.R14 = 0x037FCCB4;
                PushActiveCall(0x037FCCB4);
                Funcs.FUN_037FE584(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FCCB4)) return;
            }
            Cycles += 6;
            ctx.R4 = ctx.R0;
            // Only bit 0 of the third argument is kept, and static_1_037FCCC0 branches on whether
            // R7 is zero.
            ctx.R7 = ctx.R7 & 1;
            Cycles += 4;
            {
                uint __nextLr = ctx.R14;
                Funcs.FUN_037FCCE0(ctx);
                TailJump(ctx, __nextLr, __retLR);
            }
        }

        /// <summary>
        /// Reads R4, R6 and R7 without setting them; FUN_037FCCA0 loads those registers with the
        /// FUN_037FE584 result, its first argument and bit 0 of its third. When R7 is 0, it passes
        /// R4 to FUN_037FE598 and continues in static_1_037FCD24 with R0 = 0. Otherwise it calls
        /// FUN_037FC860 with R6 and continues in FUN_037FCCE0.
        /// </summary>
        public static void static_1_037FCCC0(RecompContext ctx)
        {
            NoteEntry(0x037FCCC0);
            uint __retLR = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x037FCCD0)) goto __resume_37FCCD0;
                if (TakePendingResume(0x037FCCD8)) goto __resume_37FCCD8;
            }
            Cycles += 4;
            NoteBlock(ctx, 0x037FCCC0);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x037FCCC0);
            {
                uint __rd = ctx.R7 - 0;
                ctx.N = (int)__rd < 0; ctx.Z = __rd == 0; ctx.C = ctx.R7 >= 0; ctx.V = false;
            }
            // A nonzero R7 takes the FUN_037FC860 path, which is also where a resume at 0x037FCCD8
            // lands.
            if (!ctx.Z)
            {
                Cycles += 4;
                goto __resume_37FCCD8;
            }
            Cycles += 4;
            ctx.R0 = ctx.R4;
            Cycles += 4;
            ctx.R14 = 0x037FCCD0;
            PushActiveCall(0x037FCCD0);
            Funcs.FUN_037FE598(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FCCD0)) return;
            __resume_37FCCD0:
            Cycles += 4;
            ctx.R0 = 0;
            Cycles += 4;
            {
                uint __nextLr = ctx.R14;
                Funcs.static_1_037FCD24(ctx);
                TailJump(ctx, __nextLr, __retLR);
            }
            // Stops the zero path from running on into the nonzero path below.
            return;
            __resume_37FCCD8:
            Cycles += 4;
            ctx.R0 = ctx.R6;
            Cycles += 4;
            // The return address 0x037FCCE0 is FUN_037FCCE0's own entry, and execution carries
            // straight on into that function afterwards.
            ctx.R14 = 0x037FCCE0;
            PushActiveCall(0x037FCCE0);
            Funcs.FUN_037FC860(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FCCE0)) return;
            Funcs.FUN_037FCCE0(ctx);
        }
    }
}
