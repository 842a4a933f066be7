/*
 * Three guest routines run against a RecompContext that holds ARM registers and condition flags.
 * Each adds fixed cycle costs to Scheduler.Cycles and calls Recomp.HandleEvents once the count
 * reaches Scheduler.NextEvent. At entry each keeps R14 with bit 0 cleared. On exit it compares the
 * return target with that key: a plain return only rewrites the CPSR Thumb bit, while any other
 * target goes through Recomp.IndirectJump and Recomp.TailJump, or throws Recomp.JumpError if it
 * lands inside the routine's own address range. FUN_037F9614 wraps a call to FUN_027EAD30 in a
 * two-word push and pop, and FUN_037F9644 can re-enter at labelled blocks through
 * Recomp.TakePendingResume.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

// ReSharper disable All

namespace RecompiledFuncs.ARM7;

#pragma warning disable CS9074 // The 'scoped' modifier of parameter doesn't match overridden or implemented member.
[SuppressMessage("Style", "IDE0060:Remove unused parameter")]
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Writes 0x2000 and 13 to two halfwords off R1. It then steps a halfword state at
        /// base+0x1a from 1 to 2 and from 2 to 0, returning after either step. For any other state,
        /// if base+0xc holds 2 and base+8 does not hold 64, it writes 0 to R1+0x38.
        /// </summary>
        public static void FUN_037F95A8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037f95a8);
            // Entry key for the return check; bit 0 is cleared so a Thumb return address still
            // matches.
            uint _seEntryKey_R14 = ctx.R14 & ~1u;

            Scheduler.Cycles += 38;
            Recomp.NoteBlock(ctx, 0x037f95a8);
            // Events are handled before any of the block's memory effects, tagged with the block
            // address.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037f95a8);

            ctx.R0 = 0x0380fff4;
            ctx.R1 = 0x04808010;
            // The word read here is a pointer; adding 0x344 below gives the base that R2 keeps for
            // the rest of the routine.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R0 = 0x2000;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R0 = /*0xd*/13;
            ctx.R2 = ctx.R2 + /*0x344*/836;
            Memory.Write16(ctx.R1 + /*0x9c*/156, (ushort)ctx.R0);
            ctx.R0 = (uint)(Loads.Halfword(ctx.R2 + /*0x1a*/26));
            {
                // Mirrors ARM CMP: C is set when no borrow occurs (unsigned left >= right), and V
                // is set when the operands differ in sign and the result's sign differs from the
                // left operand. Example: 1 - 1 gives 0, so Z and C are both true.
                uint _cmp_l = ctx.R0;
                uint _cmp_r = /*0x1*/1;
                uint _cmp_res = _cmp_l - _cmp_r;
                ctx.N = (int)_cmp_res < 0;
                ctx.Z = _cmp_res == 0;
                ctx.C = _cmp_l >= _cmp_r;
                ctx.V = (int)((_cmp_l ^ _cmp_r) & (_cmp_l ^ _cmp_res)) < 0;
                // Two separate tests on the same Z stand for two conditional instructions; nothing
                // between them changes the flags.
                if (ctx.Z)
                {
                    ctx.R0 = /*0x2*/2;
                    Memory.Write16(ctx.R2 + /*0x1a*/26, (ushort)ctx.R0);
                }
                if (ctx.Z)
                {
                    // When the target equals the entry key, only the CPSR write runs, copying R14
                    // bit 0 into bit 5. Targets in [0x037f95aa, 0x037f9614) throw.
                    uint _jumpTarget = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u); if ((_jumpTarget & ~1u) != _seEntryKey_R14) { if ((_jumpTarget & ~1u) - 0x037f95aa < 0x6a) throw Recomp.JumpError("FUN_037F95A8", 0x037f95d8, _jumpTarget); uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, _jumpTarget); Recomp.TailJump(ctx, _saveLR, _seEntryKey_R14); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFFu); return;
                }
                Scheduler.Cycles += 8;
            }
            // No-op; R0 still holds the state halfword from the first compare.
            ctx.R0 = (uint)(ctx.R0);
            {
                uint _cmp_l = ctx.R0;
                uint _cmp_r = /*0x2*/2;
                uint _cmp_res = _cmp_l - _cmp_r;
                ctx.N = (int)_cmp_res < 0;
                ctx.Z = _cmp_res == 0;
                ctx.C = _cmp_l >= _cmp_r;
                ctx.V = (int)((_cmp_l ^ _cmp_r) & (_cmp_l ^ _cmp_res)) < 0;
                // Example: with a state of 2, the first compare gives 1 (Z false, 8 cycles) and
                // this one gives 0, so the state resets to 0.
                if (ctx.Z)
                {
                    ctx.R0 = /*0x0*/0;
                    Memory.Write16(ctx.R2 + /*0x1a*/26, (ushort)ctx.R0);
                }
                if (ctx.Z)
                {
                    uint _jumpTarget = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u); if ((_jumpTarget & ~1u) != _seEntryKey_R14) { if ((_jumpTarget & ~1u) - 0x037f95aa < 0x6a) throw Recomp.JumpError("FUN_037F95A8", 0x037f95e8, _jumpTarget); uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, _jumpTarget); Recomp.TailJump(ctx, _saveLR, _seEntryKey_R14); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFFu); return;
                }
                Scheduler.Cycles += 8;
            }
            // Any value other than 2 at base+0xc returns here, leaving only the two initial writes
            // done.
            ctx.R0 = (uint)(Loads.Halfword(ctx.R2 + /*0xc*/12));
            {
                uint _cmp_l = ctx.R0;
                uint _cmp_r = /*0x2*/2;
                uint _cmp_res = _cmp_l - _cmp_r;
                ctx.N = (int)_cmp_res < 0;
                ctx.Z = _cmp_res == 0;
                ctx.C = _cmp_l >= _cmp_r;
                ctx.V = (int)((_cmp_l ^ _cmp_r) & (_cmp_l ^ _cmp_res)) < 0;
                if (!ctx.Z)
                {
                    uint _jumpTarget = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u); if ((_jumpTarget & ~1u) != _seEntryKey_R14) { if ((_jumpTarget & ~1u) - 0x037f95aa < 0x6a) throw Recomp.JumpError("FUN_037F95A8", 0x037f95f4, _jumpTarget); uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, _jumpTarget); Recomp.TailJump(ctx, _saveLR, _seEntryKey_R14); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFFu); return;
                }
                Scheduler.Cycles += 12;
            }
            // When the halfword equals 64, Z is set and the write below is skipped entirely, so
            // R1+0x38 is left untouched.
            ctx.R0 = (uint)(Loads.Halfword(ctx.R2 + /*0x8*/8));
            {
                uint _cmp_l = ctx.R0;
                uint _cmp_r = /*0x40*/64;
                uint _cmp_res = _cmp_l - _cmp_r;
                ctx.N = (int)_cmp_res < 0;
                ctx.Z = _cmp_res == 0;
                ctx.C = _cmp_l >= _cmp_r;
                ctx.V = (int)((_cmp_l ^ _cmp_r) & (_cmp_l ^ _cmp_res)) < 0;
                if (!ctx.Z)
                {
                    ctx.R0 = /*0x0*/0;
                }
                if (!ctx.Z)
                {
                    Memory.Write16(ctx.R1 + /*0x38*/56, (ushort)ctx.R0);
                }
                // Every path that reaches the final compare returns here.
                uint _jumpTarget = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u); if ((_jumpTarget & ~1u) != _seEntryKey_R14) { if ((_jumpTarget & ~1u) - 0x037f95aa < 0x6a) throw Recomp.JumpError("FUN_037F95A8", 0x037f9608, _jumpTarget); uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, _jumpTarget); Recomp.TailJump(ctx, _saveLR, _seEntryKey_R14); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFFu); return;
            }
        }

        /// <summary>
        /// Saves R3 and R14 below SP, calls FUN_027EAD30, then stores two halfwords at addresses
        /// derived from literal words in guest memory, restores the pair and returns.
        /// </summary>
        public static void FUN_037F9614(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037f9614);
            uint _seEntryKey_R14 = ctx.R14 & ~1u;
            // If a pending resume at 0x037f961c is taken, the push and call are skipped and
            // execution goes straight to the continuation. This relies on the saved pair already
            // being on the stack.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037f961c))
            {

                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x037f9614);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037f9614);

                uint _pushSp = ctx.R13;
                uint _pushAddr = _pushSp - /*0x8*/8;
                // R3 goes to the lower address and R14 to the higher one, matching the pop order
                // below.
                Memory.Write32(_pushAddr, /*ctx.R3*/ctx.R3);
                Memory.Write32(_pushAddr + /*0x4*/4, /*ctx.R14*/ctx.R14);
                // Credits back the cycles saved by a sequential two-word store.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushAddr, 2);
                ctx.R13 =(uint)(_pushSp - /*0x8*/8);
                Scheduler.Cycles += 22;
                // R14 holds the continuation address so the callee returns into this routine.
                ctx.R14 = /*0x37f961c*/0x037f961c;
                // If unwinding and the resume at the continuation cannot be taken, the routine
                // returns at once without the pop.
                Recomp.PushActiveCall(0x037f961c); Funcs.FUN_027EAD30(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f961c)) return;
            }

            Scheduler.Cycles += 22;
            // Both values are read from guest memory at fixed addresses; they are not constants in
            // this code.
            ctx.R1 = Loads.Word(/*0x37f963c*/0x037f963c);
            ctx.R2 = Loads.Word(/*0x37f9640*/0x037f9640);
            // The second store goes 0x19c bytes below the first target address.
            ctx.R0 = ctx.R1 - /*0x19c*/412;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = /*0x30*/48;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            uint _popSp = ctx.R13;
            // Restores R3 and R14 from the two slots and lifts SP by 8.
            ctx.R3 = Memory.Read32(_popSp);
            ctx.R14 = Memory.Read32(_popSp + /*0x4*/4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popSp, 2);
            ctx.R13 =(uint)(_popSp + /*0x8*/8);
            {
                // Targets in [0x037f9616, 0x037f963c) throw.
                uint _jumpTarget = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u); if ((_jumpTarget & ~1u) != _seEntryKey_R14) { if ((_jumpTarget & ~1u) - 0x037f9616 < 0x26) throw Recomp.JumpError("FUN_037F9614", 0x037f9638, _jumpTarget); uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, _jumpTarget); Recomp.TailJump(ctx, _saveLR, _seEntryKey_R14); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFFu); return;
            }
        }

        /// <summary>
        /// Saves R3 through R7 and R14, then writes 8 to a halfword at a literal address. It may
        /// toggle a flag bit and, if another bit is set, scans three 20-byte entries, clearing and
        /// counting those whose data checks pass. It then restores the registers and returns.
        /// </summary>
        public static void FUN_037F9644(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037f9644);
            uint _seEntryKey_R14 = ctx.R14 & ~1u;
            // Each label address is tested in turn; a match jumps into the body with registers as
            // ctx already holds them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037f968c)) goto L_37f968c;
                if (Recomp.TakePendingResume(0x037f96c4)) goto L_37f96c4;
                if (Recomp.TakePendingResume(0x037f9730)) goto L_37f9730;
                if (Recomp.TakePendingResume(0x037f973c)) goto L_37f973c;
            }

            Scheduler.Cycles += 30;
            Recomp.NoteBlock(ctx, 0x037f9644);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037f9644);

            // R0 serves as scratch for the new SP. Six words are stored, with R14 in the highest
            // slot at offset 20.
            ctx.R0 = ctx.R13;
            ctx.R0 = ctx.R0 - /*0x18*/24;
            Memory.Write32(ctx.R0, /*ctx.R3*/ctx.R3);
            Memory.Write32(ctx.R0 + /*0x4*/4, /*ctx.R4*/ctx.R4);
            Memory.Write32(ctx.R0 + /*0x8*/8, /*ctx.R5*/ctx.R5);
            Memory.Write32(ctx.R0 + /*0xc*/12, /*ctx.R6*/ctx.R6);
            Memory.Write32(ctx.R0 + /*0x10*/16, /*ctx.R7*/ctx.R7);
            Memory.Write32(ctx.R0 + /*0x14*/20, /*ctx.R14*/ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R0, 6);
            ctx.R13 =(uint)(ctx.R0);
            ctx.R1 = Loads.Word(/*0x37f9744*/0x037f9744);
            ctx.R2 = /*0x8*/8;
            ctx.R0 = Loads.Word(/*0x37f9748*/0x037f9748);
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R0 + /*0x300*/768;
            ctx.R0 = (uint)(Loads.Halfword(ctx.R0 + /*0x3a*/58));
            // Shifting left 27 and then right 31 isolates bit 4 of the halfword. Example: 0x0010
            // << 27 = 0x80000000, and >> 31 gives 1.
            ctx.R0 = ctx.R0 << 27;
            uint _lsrResult = ctx.R0 >> 31;
            ctx.Z = (_lsrResult & 0xFFFFFFFFu) == 0;
            // C takes bit 30 of the shifted value, the last bit the right shift moves out.
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = (uint)(_lsrResult);
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 16;
                ctx.R0 = ctx.R1 + /*0x18c*/396;
                ctx.R0 = (uint)(Loads.Halfword(ctx.R0));
                // None of the following conditional steps sets flags, so all of them share this Z.
                // Example: a halfword of 0x0002 gives Z true, and bit 0 of the halfword at
                // R1+0x280 is toggled.
                ctx.Z = (ctx.R0 & /*0x1*/1) == 0;
                if (ctx.Z)
                {
                    ctx.R1 = ctx.R1 + /*0x280*/640;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = (uint)(Loads.Halfword(ctx.R1));
                }
                if (ctx.Z)
                {
                    ctx.R0 = ctx.R0 ^ /*0x1*/1;
                }
                if (ctx.Z)
                {
                    Memory.Write16(ctx.R1, (ushort)ctx.R0);
                }
            }
            // Resume target. R0 and R1 are reloaded here, so this block needs only SP from earlier
            // state.
            L_37f968c:;
            Scheduler.Cycles += 18;
            ctx.R0 = Loads.Word(/*0x37f9748*/0x037f9748);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R1 + /*0x600*/1536;
            ctx.R0 = (uint)(Loads.Halfword(ctx.R0 + /*0x94*/148));
            // A test of bit 3 can never set the sign, so N is always false here.
            ctx.N = (int)(ctx.R0 & /*0x8*/8) < 0;
            ctx.Z = (ctx.R0 & /*0x8*/8) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_37f973c;
            }
            Scheduler.Cycles += 18;
            ctx.R4 = Loads.Word(/*0x37f974c*/0x037f974c);
            // Loop setup: R3 points at ptr+0x42c (0x2c + 0x400), R1 at ptr+0x344, R5 and R2 at 0,
            // and R12 holds the 20-byte entry stride. R14 is reused as the constant 0x8000 because
            // the return address is already on the stack.
            ctx.R0 = ctx.R1 + /*0x2c*/44;
            ctx.R2 = /*0x0*/0;
            ctx.R1 = ctx.R1 + /*0x344*/836;
            ctx.R3 = ctx.R0 + /*0x400*/1024;
            ctx.R5 = ctx.R2;
            ctx.R14 = /*0x8000*/32768;
            ctx.R12 = /*0x14*/20;
            // Loop head, entered once for each index in R2; events may be handled on every pass.
            L_37f96c4:;
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x037f96c4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037f96c4);

            // Multiply timing depends on the multiplier value in R12.
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R12);
            // Entry offset is index times 20; index 2 gives 40.
            ctx.R6 = ctx.R2 * ctx.R12;
            ctx.R0 = (uint)(Loads.Halfword(ctx.R3 + ctx.R6));
            ctx.R6 = ctx.R3 + ctx.R6;
            ctx.Z = (ctx.R0 & 0xFFFFFFFFu) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 12;
                // The word at entry+8 is a pointer; the checks below read fields through it.
                ctx.R0 = Loads.Word(ctx.R6 + /*0x8*/8);
                ctx.R6 = (uint)(Loads.Halfword(ctx.R0 + /*0xc*/12));
                ctx.Z = (ctx.R6 & /*0x4000*/16384) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    ctx.R6 = (uint)(Loads.Halfword(ctx.R0 + /*0x4*/4));
                    ctx.Z = (ctx.R6 & /*0xff*/255) == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        Scheduler.Cycles += 34;
                        ctx.R6 = (uint)(Loads.Halfword(ctx.R0 + /*0xa*/10));
                        ctx.R7 = ctx.R0 + /*0xc*/12;
                        ctx.R6 = ctx.R7 + ctx.R6;
                        // Example: if the halfword at +0xa is 9, then R0+0xc+9-7 gives R0+0xe.
                        ctx.R6 = ctx.R6 - /*0x7*/7;
                        // Clearing bit 0 aligns the address for a halfword load.
                        ctx.R7 = ctx.R6 & 0xFFFFFFFEu;
                        ctx.R6 = (uint)(Loads.Halfword(ctx.R7));
                        ctx.Z = (ctx.R6 & 0xFFFFFFFFu) == 0;
                        // If the first halfword is nonzero, Z stays false and every conditional
                        // step below is skipped. Otherwise the second halfword is loaded and Z is
                        // set from it.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            ctx.R6 = (uint)(Loads.Halfword(ctx.R7 + /*0x2*/2));
                        }
                        if (ctx.Z)
                        {
                            ctx.Z = (ctx.R6 & 0xFFFFFFFFu) == 0;
                        }
                        if (ctx.Z)
                        {
                            // These run only when both halfwords are zero: the byte test field is
                            // zeroed, 0 and then 0x8000 are written in that order to the halfword
                            // at R4, and the counter at ptr+0x3fe is incremented.
                            Memory.Write16(ctx.R0 + /*0x4*/4, (ushort)ctx.R5);
                        }
                        if (ctx.Z)
                        {
                            Memory.Write16(ctx.R4, (ushort)ctx.R5);
                        }
                        if (ctx.Z)
                        {
                            Memory.Write16(ctx.R4, (ushort)ctx.R14);
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            ctx.R0 = (uint)(Loads.Halfword(ctx.R1 + /*0xba*/186));
                        }
                        if (ctx.Z)
                        {
                            ctx.R0 = ctx.R0 + /*0x1*/1;
                        }
                        if (ctx.Z)
                        {
                            // The 16-bit store truncates the sum, so the counter wraps from 0xFFFF
                            // to 0.
                            Memory.Write16(ctx.R1 + /*0xba*/186, (ushort)ctx.R0);
                        }
                    }
                }
            }
            L_37f9730:;
            Scheduler.Cycles += 6;
            // C is clear while R2 < 3, so indices 0, 1 and 2 are visited. Example: when R2 becomes
            // 3, 3 - 3 = 0 sets C and the loop ends.
            ctx.R2 = ctx.R2 + /*0x1*/1;
            {
                uint _cmp_l = ctx.R2;
                uint _cmp_r = /*0x3*/3;
                uint _cmp_res = _cmp_l - _cmp_r;
                ctx.N = (int)_cmp_res < 0;
                ctx.Z = _cmp_res == 0;
                ctx.C = _cmp_l >= _cmp_r;
                ctx.V = (int)((_cmp_l ^ _cmp_r) & (_cmp_l ^ _cmp_res)) < 0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += 4;
                    goto L_37f96c4;
                }
            }
            // Pops the six words pushed at entry and lifts SP by 24.
            L_37f973c:;
            Scheduler.Cycles += 6;
            uint _popSp = ctx.R13;
            ctx.R3 = Memory.Read32(_popSp);
            ctx.R4 = Memory.Read32(_popSp + /*0x4*/4);
            ctx.R5 = Memory.Read32(_popSp + /*0x8*/8);
            ctx.R6 = Memory.Read32(_popSp + /*0xc*/12);
            ctx.R7 = Memory.Read32(_popSp + /*0x10*/16);
            ctx.R14 = Memory.Read32(_popSp + /*0x14*/20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popSp, 6);
            ctx.R13 =(uint)(_popSp + /*0x18*/24);
            {
                uint _jumpTarget = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u);
                if ((_jumpTarget & ~1u) != _seEntryKey_R14)
                {
                    // A return into one of the four labels re-enters the body there; any other
                    // target in [0x037f9646, 0x037f9744) throws.
                    switch (_jumpTarget & ~1u)
                    {
                        case 0x037f968c: goto L_37f968c;
                        case 0x037f96c4: goto L_37f96c4;
                        case 0x037f9730: goto L_37f9730;
                        case 0x037f973c: goto L_37f973c;
                    }
                    if ((_jumpTarget & ~1u) - 0x037f9646 < 0xfe) throw Recomp.JumpError("FUN_037F9644", 0x037f9740, _jumpTarget); uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, _jumpTarget); Recomp.TailJump(ctx, _saveLR, _seEntryKey_R14);
                }
                // Plain return: the CPSR Thumb bit follows R14 bit 0.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFFu); return;
            }
        }
    }
}
#pragma warning restore CS9074
