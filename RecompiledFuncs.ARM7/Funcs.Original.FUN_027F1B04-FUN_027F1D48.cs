/*
 * These are ARM7 routines emulated over a RecompContext. Each method works on the context's
 * registers and flags, reads and writes through Memory, Word and Halfword, and charges cycles to
 * Scheduler, calling HandleEvents once the cycle count reaches NextEvent. Shared state is reached
 * through base pointers loaded from literal words, so R0–R11 carry values between these methods as
 * they would between machine routines. A call is bracketed by PushActiveCall/PopActiveCall, and
 * its return address doubles as a resume label, so a pending resume restarts a method right after
 * the matching call instead of at its entry. FUN_027F1C70 fills a record and then hands control to
 * the FUN_027F1D48 / static_2_027F1D2C pair, which loop over a count using the registers it set
 * up.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using NTRModern.ARM7;
using Memory = NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes a structure pointer in R0. It updates the halfwords at +2, +4 and +18 from two
            /// helper calls and a global block, then passes the structure and two global offsets on
            /// to FUN_037F88E0.
            /// </summary>
            public static void FUN_027F1B04(RecompContext ctx)
            {
                NoteEntry(0x027F1B04);
                // Bit 0 is cleared so that the exit test compares addresses without the Thumb bit;
                // a popped return address equal to this value means an ordinary return to the
                // caller.
                uint ret_lr = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, each call site is checked in order, and execution
                // jumps to the label after the matching call, skipping the prologue; the registers
                // are taken from ctx as they stand.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x027F1B14)) goto resume_027F1B14;
                    if (TakePendingResume(0x027F1B54)) goto resume_027F1B54;
                    if (TakePendingResume(0x027F1B6C)) goto resume_027F1B6C;
                }
                Scheduler.Cycles += 30L;
                NoteBlock(ctx, 0x027F1B04);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F1B04);
                // Pushes R4 and LR as one 8-byte block. R4 sits at the lower address, and the
                // sequential-access saving is credited back for the two-word transfer.
                uint sp_1B08 = ctx.R13;
                uint addr_1B0C = sp_1B08 - 8u;
                Memory.Write32(addr_1B0C, ctx.R4);
                Memory.Write32(addr_1B0C + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1B0C, 2);
                ctx.R13 = sp_1B08 - 8u;
                // R4 keeps the structure pointer across every helper call; FUN_027EC428 gets the
                // address 24 bytes into it.
                ctx.R4 = ctx.R0;
                ctx.R0 += 24u;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F1B14;
                PushActiveCall(0x027F1B14);
                Funcs.FUN_027EC428(ctx);
                PopActiveCall();
                // If an unwind is in progress and it does not stop at this call site, the method
                // exits at once without running the rest.
                if (IsUnwinding && !TryResumeAt(0x027F1B14)) return;
            resume_027F1B14:;
                Scheduler.Cycles += 102L;
                // Only the low 16 bits of the result are stored, and the read-back is
                // zero-extended, so the compare sees the truncated value: a result of 0x1FF stays
                // 0x1FF and does not match 0xFF.
                Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
                ctx.R0 = Halfword(ctx.R4 + 2);
                // R1 receives the literal at 0x027F1B74, which is itself a pointer; it is
                // dereferenced later to reach a global block.
                ctx.R1 = Word(0x027F1B74);
                {
                    uint _lhs1B68 = ctx.R0;
                    uint _rhs1B68 = 0xFFu;
                    uint _r1B68 = _lhs1B68 - _rhs1B68;
                    ctx.Z = (_r1B68 == 0);
                    ctx.V = (int)((_lhs1B68 ^ _rhs1B68) & (_lhs1B68 ^ _r1B68)) < 0;
                }
                // A stored value of exactly 0xFF is replaced by 0 and written back, so the
                // halfword at +2 never holds 0xFF after this point.
                if (ctx.Z) ctx.R0 = 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
                }
                ctx.R0 = Halfword(ctx.R4 + 20);
                ctx.R1 = Word(ctx.R1);
                {
                    // Tests bit 14 (0x4000) of the halfword at +20; only Z decides the branch
                    // below.
                    uint _r1BD8 = ctx.R0 & 0x4000u;
                    ctx.N = (int)_r1BD8 < 0;
                    ctx.Z = (_r1BD8 == 0);
                    ctx.C = false;
                }
                // The word at global+1004 is truncated to 16 bits and stored at +4 whatever the
                // bit-14 test gave.
                ctx.R0 = Word(ctx.R1 + 1004u);
                Memory.Write16(ctx.R4 + 4, (ushort)ctx.R0);
                // With bit 14 set, the halfword at +18 grows by 8 (0x0030 becomes 0x0038) and
                // wraps within 16 bits; with it clear, +18 is left alone.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Halfword(ctx.R4 + 18);
                }
                if (!ctx.Z) ctx.R0 += 8u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R4 + 18, (ushort)ctx.R0);
                }
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F1B54;
                PushActiveCall(0x027F1B54);
                Funcs.FUN_027EC66C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1B54)) return;
            resume_027F1B54:;
                Scheduler.Cycles += 28L;
                ctx.R0 = Word(0x027F1B74);
                // Arguments for FUN_037F88E0: R0 = global+392, R1 = global+416, R2 = the structure
                // pointer minus 16.
                ctx.R2 = ctx.R4 - 16u;
                ctx.R1 = Word(ctx.R0);
                ctx.R0 = ctx.R1 + 392u;
                ctx.R1 += 416u;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x027F1B6C;
                PushActiveCall(0x027F1B6C);
                Funcs.FUN_037F88E0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1B6C)) return;
            resume_027F1B6C:;
                Scheduler.Cycles += 10L;
                // Restores R4 and LR from the 8-byte block pushed at entry and frees it.
                uint r13_1B70 = ctx.R13;
                uint addr_1B70 = r13_1B70;
                ctx.R4 = Memory.Read32(addr_1B70);
                ctx.R14 = Memory.Read32(addr_1B70 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1B70, 2);
                ctx.R13 = r13_1B70 + 8u;
                var tret_1B74 = ctx.R14;
                Scheduler.Cycles += JumpCycles(tret_1B74, (tret_1B74 & 1u) != 0);
                // A return to the caller's LR only updates the CPSR Thumb bit (bit 5) from bit 0
                // of the address and returns.
                if ((tret_1B74 & ~1u) == ret_lr)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                // A target inside this routine's own range cannot be handled as a jump and is
                // raised as an error; any other target is dispatched as an indirect jump.
                if (((tret_1B74 & ~1u) >= 0x027F1B06 && (tret_1B74 & ~1u) <= 0x027F1B73))
                    throw JumpError("FUN_027F1B04", 0x027F1B70, tret_1B74);
                var tret_1B74_full = ctx.R14;
                IndirectJump(ctx, tret_1B74);
                TailJump(ctx, tret_1B74_full, ret_lr);
                ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Keeps a 16-bit call counter and a flag in a global block. The first call (flag 0)
            /// sets up the record the block points to and writes a derived value to a fixed
            /// address; later calls only clear one field of that record.
            /// </summary>
            public static void FUN_027F1B78(RecompContext ctx)
            {
                NoteEntry(0x027F1B78);
                uint ret_lr = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x027F1BD0)) goto resume_027F1BD0;
                    if (TakePendingResume(0x027F1BF8)) goto resume_027F1BF8;
                }
                Scheduler.Cycles += 96L;
                NoteBlock(ctx, 0x027F1B78);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F1B78);
                // Saves R3, R4, R5 and LR in a 16-byte block; the 4-word sequential saving is
                // credited back.
                uint sp_1B80 = ctx.R13;
                uint addr_1B80 = sp_1B80 - 16u;
                Memory.Write32(addr_1B80, ctx.R3);
                Memory.Write32(addr_1B80 + 4, ctx.R4);
                Memory.Write32(addr_1B80 + 8, ctx.R5);
                Memory.Write32(addr_1B80 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1B80, 4);
                ctx.R13 = sp_1B80 - 16u;
                ctx.R0 = Word(0x027F1C00);
                ctx.R2 = Word(ctx.R0);
                ctx.R0 = ctx.R2 + 84u;
                // R4 = global+1108, the address of the flag halfword; the counter sits at R4+2 and
                // the record pointer at R4+8.
                ctx.R4 = ctx.R0 + 1024u;
                ctx.R1 = Halfword(ctx.R4 + 2);
                ctx.R0 = ctx.R2 + 1024u;
                // The counter increments on every call and wraps from 0xFFFF to 0 when stored.
                ctx.R1 += 1u;
                Memory.Write16(ctx.R4 + 2, (ushort)ctx.R1);
                // Reads the flag at global+1108, the same halfword that R4 points to; R1 is set to
                // 0 ahead of time as the value to store.
                ctx.R0 = Halfword(ctx.R0 + 84u);
                ctx.R1 = 0u;
                {
                    uint _lhs1BE8 = ctx.R0;
                    uint _rhs1BE8 = 0u;
                    uint _r1BE8 = _lhs1BE8 - _rhs1BE8;
                    ctx.N = (int)_r1BE8 < 0;
                    ctx.Z = (_r1BE8 == 0);
                    ctx.C = _lhs1BE8 >= _rhs1BE8;
                    ctx.V = (int)((_lhs1BE8 ^ _rhs1BE8) & (_lhs1BE8 ^ _r1BE8)) < 0;
                }
                // Flag already nonzero: only the halfword at record+4 is cleared, and control goes
                // straight to the epilogue.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Word(ctx.R4 + 8);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto resume_027F1BF8;
                }
                // First-time path: the flag is set to 1 and the halfwords at record+0 and record+4
                // are cleared.
                Scheduler.Cycles += 74L;
                ctx.R5 = 1u;
                Memory.Write16(ctx.R4, (ushort)ctx.R5);
                ctx.R0 = Word(ctx.R4 + 8);
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = Word(ctx.R4 + 8);
                Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F1BD0;
                PushActiveCall(0x027F1BD0);
                // The result of FUN_027EB0FC is stored as a halfword at record+8.
                Funcs.FUN_027EB0FC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1BD0)) return;
            resume_027F1BD0:;
                Scheduler.Cycles += 74L;
                ctx.R2 = Word(ctx.R4 + 8);
                // R1 = 16384 - 1 = 0x3FFF. The record address is masked to 14 bits, and shifting
                // left 15 then right 16 halves it. Bit 15 is then set: 0x02380A40 gives 0x0A40,
                // then 0x0520, then 0x8520, which is written to the address held at 0x027F1C04.
                ctx.R1 = 16384u - ctx.R5;
                Memory.Write16(ctx.R2 + 8, (ushort)ctx.R0);
                ctx.R0 = Word(ctx.R4 + 8);
                ctx.R2 = Word(0x027F1C04);
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 15;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R0 = ctx.R0 | 0x8000u;
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
            resume_027F1BF8:;
            // Shared epilogue. It pops the 16-byte block, and a return address equal to this label
            // re-runs the epilogue instead of jumping.
            while (true)
            {
                Scheduler.Cycles += 10L;
                uint r13_1C0C = ctx.R13;
                uint addr_1C0C = r13_1C0C;
                ctx.R3 = Memory.Read32(addr_1C0C);
                ctx.R4 = Memory.Read32(addr_1C0C + 4);
                ctx.R5 = Memory.Read32(addr_1C0C + 8);
                ctx.R14 = Memory.Read32(addr_1C0C + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1C0C, 4);
                ctx.R13 = r13_1C0C + 16u;
                var tret_1C10 = ctx.R14;
                Scheduler.Cycles += JumpCycles(tret_1C10, (tret_1C10 & 1u) != 0);
                if ((tret_1C10 & ~1u) == ret_lr)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                if ((tret_1C10 & ~1u) == 0x027F1BF8) continue;
                if (((tret_1C10 & ~1u) >= 0x027F1B7A && (tret_1C10 & ~1u) <= 0x027F1BFF))
                    throw JumpError("FUN_027F1B78", 0x027F1BFC, tret_1C10);
                var tret_1C10_full = ctx.R14;
                IndirectJump(ctx, tret_1C10);
                TailJump(ctx, tret_1C10_full, ret_lr);
                ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            }
            /// <summary>
            /// Leaf routine with no stack use. It clears the halfword whose address is held at
            /// 0x027F1C6C and the halfword at global+1188, then returns through LR.
            /// </summary>
            public static void FUN_027F1C48(RecompContext ctx)
            {
                NoteEntry(0x027F1C48);
                uint ret_lr = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 66L;
                NoteBlock(ctx, 0x027F1C48);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F1C48);
                ctx.R1 = Word(0x027F1C68);
                ctx.R0 = Word(0x027F1C6C);
                ctx.R2 = Word(ctx.R1);
                ctx.R1 = 0u;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R2 + 1024u;
                Memory.Write16(ctx.R0 + 164, (ushort)ctx.R1);
                var tret_1C64 = ctx.R14;
                Scheduler.Cycles += JumpCycles(tret_1C64, (tret_1C64 & 1u) != 0);
                if ((tret_1C64 & ~1u) == ret_lr)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                if (((tret_1C64 & ~1u) >= 0x027F1C4A && (tret_1C64 & ~1u) <= 0x027F1C67))
                    throw JumpError("FUN_027F1C48", 0x027F1C64, tret_1C64);
                var tret_1C64_full = ctx.R14;
                IndirectJump(ctx, tret_1C64);
                TailJump(ctx, tret_1C64_full, ret_lr);
                ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Fills the record whose pointer is stored at global+1196. After that it either writes
            /// 0 to global+982 or writes a length header followed by a byte sequence, and it
            /// continues into FUN_027F1D70 in both cases.
            /// </summary>
            public static void FUN_027F1C70(RecompContext ctx)
            {
                NoteEntry(0x027F1C70);
                uint ret_lr = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x027F1CA4)) goto resume_027F1CA4;
                    if (TakePendingResume(0x027F1CC8)) goto resume_027F1CC8;
                    if (TakePendingResume(0x027F1D10)) goto resume_027F1D10;
                    if (TakePendingResume(0x027F1D24)) goto resume_027F1D24;
                }
                Scheduler.Cycles += 128L;
                NoteBlock(ctx, 0x027F1C70);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F1C70);
                // Saves R3–R11 and LR as a 40-byte block. That block is still on the stack when
                // control passes on to FUN_027F1D70.
                uint sp_1C7C = ctx.R13;
                uint addr_1C7C = sp_1C7C - 40u;
                Memory.Write32(addr_1C7C, ctx.R3);
                Memory.Write32(addr_1C7C + 4, ctx.R4);
                Memory.Write32(addr_1C7C + 8, ctx.R5);
                Memory.Write32(addr_1C7C + 12, ctx.R6);
                Memory.Write32(addr_1C7C + 16, ctx.R7);
                Memory.Write32(addr_1C7C + 20, ctx.R8);
                Memory.Write32(addr_1C7C + 24, ctx.R9);
                Memory.Write32(addr_1C7C + 28, ctx.R10);
                Memory.Write32(addr_1C7C + 32, ctx.R11);
                Memory.Write32(addr_1C7C + 36, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1C7C, 10);
                ctx.R13 = sp_1C7C - 40u;
                // R7 = 0 serves as the zero value here and later as the loop index; R5 =
                // global+796, R6 = global+836, and R8 points to the record.
                ctx.R0 = Word(0x027F1FC0);
                ctx.R7 = 0u;
                ctx.R0 = Word(ctx.R0);
                ctx.R11 = ctx.R7;
                ctx.R8 = Word(ctx.R0 + 1196u);
                ctx.R5 = ctx.R0 + 796u;
                Memory.Write16(ctx.R8, (ushort)ctx.R7);
                Memory.Write16(ctx.R8 + 2, (ushort)ctx.R7);
                Memory.Write16(ctx.R8 + 4, (ushort)ctx.R7);
                Memory.Write16(ctx.R8 + 6, (ushort)ctx.R7);
                ctx.R6 = ctx.R0 + 836u;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F1CA4;
                PushActiveCall(0x027F1CA4);
                Funcs.FUN_027EB0FC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1CA4)) return;
            resume_027F1CA4:;
                Scheduler.Cycles += 80L;
                // The record gets the FUN_027EB0FC result at +8, 128 at +12 and 0 at +14; then
                // FUN_027EACB8 gets R0 = record+16, the literal word at 0x027F1FC4 in R1, and
                // global+804 in both R2 and R3.
                Memory.Write16(ctx.R8 + 8, (ushort)ctx.R0);
                ctx.R0 = 128u;
                Memory.Write16(ctx.R8 + 12, (ushort)ctx.R0);
                ctx.R2 = ctx.R5 + 8u;
                ctx.R1 = Word(0x027F1FC4);
                Memory.Write16(ctx.R8 + 14, (ushort)ctx.R7);
                ctx.R0 = ctx.R8 + 16u;
                ctx.R3 = ctx.R2;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F1CC8;
                PushActiveCall(0x027F1CC8);
                Funcs.FUN_027EACB8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1CC8)) return;
            resume_027F1CC8:;
                Scheduler.Cycles += 128L;
                // Clears +34, +36 and +40, then copies halfwords from global+946 and global+960
                // into +44 and +46. R9 = record+48 becomes the output cursor.
                Memory.Write16(ctx.R8 + 34, (ushort)ctx.R7);
                ctx.R10 = ctx.R8 + 36u;
                Memory.Write32(ctx.R8 + 36, ctx.R7);
                Memory.Write32(ctx.R10 + 4, ctx.R7);
                ctx.R0 = Halfword(ctx.R6 + 110);
                ctx.R9 = ctx.R10 + 12u;
                Memory.Write16(ctx.R10 + 8, (ushort)ctx.R0);
                ctx.R0 = Halfword(ctx.R6 + 124);
                Memory.Write16(ctx.R10 + 10, (ushort)ctx.R0);
                // Shifting left 31 and back isolates bit 0 of the halfword at global+826; Z
                // decides between the two paths.
                ctx.R0 = Halfword(ctx.R5 + 30);
                ctx.R0 = ctx.R0 << 31;
                uint _r1DD0 = ctx.R0 >> 31;
                ctx.N = (int)_r1DD0 < 0;
                ctx.Z = (_r1DD0 == 0);
                ctx.C = (ctx.R0 & 0x40000000u) != 0;
                ctx.R0 = _r1DD0;
                // With bit 0 set, static_2_027F1D6C stores R7, still 0, at global+982 and skips
                // the byte sequence.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    var _rt1DD4 = ctx.R14;
                    Funcs.static_2_027F1D6C(ctx);
                    TailJump(ctx, _rt1DD4, ret_lr);
                    return;
                }
                Scheduler.Cycles += 34L;
                // R9 - R10 is always 12 here, and that value is stored at global+982.
                ctx.R0 = ctx.R9 - ctx.R10;
                Memory.Write16(ctx.R6 + 146, (ushort)ctx.R0);
                ctx.R0 = ctx.R9;
                ctx.R1 = ctx.R7;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F1D10;
                PushActiveCall(0x027F1D10);
                // FUN_027EB86C is called with R9 (record+48) in R0 and 0 in R1.
                Funcs.FUN_027EB86C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1D10)) return;
            resume_027F1D10:;
                Scheduler.Cycles += 22L;
                // The second call gets record+49 and the low byte of the count at global+866. R9
                // moves to record+50, where the elements begin.
                ctx.R1 = Halfword(ctx.R6 + 30);
                ctx.R0 = ctx.R9 + 1u;
                ctx.R1 = ctx.R1 & 0xFFu;
                ctx.R9 = ctx.R9 + 2u;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F1D24;
                PushActiveCall(0x027F1D24);
                Funcs.FUN_027EB86C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1D24)) return;
            resume_027F1D24:;
                Scheduler.Cycles += 8L;
                // R4 = global+868, the start of the source elements read by static_2_027F1D2C.
                ctx.R4 = ctx.R6 + 32u;
                Scheduler.Cycles += 22L;
                var _rt1E0C = ctx.R14;
                Funcs.FUN_027F1D48(ctx);
                TailJump(ctx, _rt1E0C, ret_lr);
            }
            /// <summary>
            /// Loop body: it passes R4+R7 to FUN_027EB898 and its result, with R9, to FUN_027EB86C.
            /// Then it advances R9 and R7 and re-enters the loop test, so each element adds one
            /// level of nested method calls.
            /// </summary>
            public static void static_2_027F1D2C(RecompContext ctx)
            {
                NoteEntry(0x027F1D2C);
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x027F1D34)) goto resume_027F1D34;
                    if (TakePendingResume(0x027F1D40)) goto resume_027F1D40;
                }
                Scheduler.Cycles += 8L;
                NoteBlock(ctx, 0x027F1D2C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F1D2C);
                // R0 = source base + index; R1 on the next call is whatever FUN_027EB898 returned.
                ctx.R0 = ctx.R4 + ctx.R7;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F1D34;
                PushActiveCall(0x027F1D34);
                Funcs.FUN_027EB898(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1D34)) return;
            resume_027F1D34:;
                Scheduler.Cycles += 12L;
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R9;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F1D40;
                PushActiveCall(0x027F1D40);
                Funcs.FUN_027EB86C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1D40)) return;
            resume_027F1D40:;
                Scheduler.Cycles += 8L;
                ctx.R9 = ctx.R9 + 1u;
                ctx.R7 = ctx.R7 + 1u;
                Funcs.FUN_027F1D48(ctx);
            }
            /// <summary>
            /// Loop test and tail. While R7 is below the halfword count at R6+30 (unsigned compare,
            /// C clear), it runs static_2_027F1D2C; when the loop ends, it makes one last
            /// FUN_027EB86C call and moves on to FUN_027F1D70.
            /// </summary>
            public static void FUN_027F1D48(RecompContext ctx)
            {
                NoteEntry(0x027F1D48);
                uint ret_lr = ctx.R14 & 0xFFFFFFFEu;
                // Resumes past the final call only when a pending resume matches 0x027F1D68.
                if (!(!HasPendingResume || !TakePendingResume(0x027F1D68)))
                {
                    goto resume_027F1D68;
                }
                Scheduler.Cycles += 14L;
                NoteBlock(ctx, 0x027F1D48);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F1D48);
                ctx.R0 = Halfword(ctx.R6 + 30);
                uint _lhs1D58 = ctx.R7;
                uint _rhs1D58 = ctx.R0;
                uint _r1D58 = _lhs1D58 - _rhs1D58;
                ctx.N = (int)_r1D58 < 0;
                ctx.Z = (_r1D58 == 0);
                ctx.C = _lhs1D58 >= _rhs1D58;
                ctx.V = (int)((_lhs1D58 ^ _rhs1D58) & (_lhs1D58 ^ _r1D58)) < 0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22L;
                    var _rt1D5C = ctx.R14;
                    Funcs.static_2_027F1D2C(ctx);
                    TailJump(ctx, _rt1D5C, ret_lr);
                    return;
                }
                Scheduler.Cycles += 20L;
                // R0 = R9 - R7 - 1, the slot just before the first element. With a count of 3, R9
                // ends at record+53, so R0 = record+49 and the actual count's low byte is passed
                // for the byte reserved earlier.
                ctx.R0 = 0xFFFFFFFFu;
                ctx.R0 = ctx.R0 - ctx.R7;
                ctx.R0 = ctx.R9 + ctx.R0;
                ctx.R1 = ctx.R7 & 0xFFu;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F1D68;
                PushActiveCall(0x027F1D68);
                Funcs.FUN_027EB86C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1D68)) return;
            resume_027F1D68:;
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                var _rt1D74 = ctx.R14;
                Funcs.FUN_027F1D70(ctx);
                TailJump(ctx, _rt1D74, ret_lr);
            }
            /// <summary>
            /// Path for bit 0 of global+826 set: R7 is 0 here, so global+982 receives 0 before
            /// control continues into FUN_027F1D70.
            /// </summary>
            public static void static_2_027F1D6C(RecompContext ctx)
            {
                NoteEntry(0x027F1D6C);
                Scheduler.Cycles += 18L;
                NoteBlock(ctx, 0x027F1D6C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F1D6C);
                Memory.Write16(ctx.R6 + 146, (ushort)ctx.R7);
                Funcs.FUN_027F1D70(ctx);
            }
        }
    }
}
