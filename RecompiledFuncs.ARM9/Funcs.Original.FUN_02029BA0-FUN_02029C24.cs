/*
 * Folds 32-bit values from two address windows into a packed range, and uses that to set up two
 * similar calls to FUN_020297B8, each run as Thumb code over a shared RecompContext. FUN_02029BA0
 * folds R0 in place. FUN_02029BD8 loads the word eight bytes below R0 and jumps into FUN_02029BA0.
 * FUN_02029BE4 and FUN_02029C24 save registers on the emulated stack, clear a byte, derive
 * arguments from the words four and eight bytes below the entry R0, call FUN_020297B8, then set
 * one bit of a halfword. Every block adds its fetch, load and branch costs to Scheduler.Cycles,
 * and resumes after an unwind re-enter at the marked addresses.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            
            /// <summary>
            /// Maps R0 in place. Below 0x06820000 it becomes 0x06820000 + (R0 - 0x06800000) / 2. In
            /// [0x06840000, 0x06860000) it becomes 0x06830000 + (R0 - 0x06840000) / 2. Any other
            /// value comes back unchanged. Only R0, R1, R2 and the flags are written. Example:
            /// 0x06810000 minus 0x06800000 is 0x10000, halved to 0x8000, giving 0x06828000.
            /// </summary>
            public static void FUN_02029BA0(RecompContext ctx) { Recomp.NoteEntry(33725344);
                // sr is the entry return address with the Thumb bit cleared. Every exit compares
                // its jump target with it to tell a plain return from a jump elsewhere.
                uint sr = ctx.R14 & ~1U;
                uint t0, t1, v0, v1, vr, rt, lr;
            
                // After an unwind, execution restarts at the recorded mid-routine address,
                // skipping the entry cycle charge and the event check.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33725362)) goto _0202A250;
                    if (Recomp.TakePendingResume(33725382)) goto _0202A268;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33725344,3,true);
                Recomp.NoteBlock(ctx, 33725344);
                // Events that are due run before any register work, so the scheduler sees this
                // block's fetch cost first.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,33725344);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33725384);
                ctx.R2 = (uint)109182976; // 0x06820000   
                t0 = ctx.R0;
                t1 = ctx.R2;
                // Unsigned compare: C set means R0 >= 0x06820000, so the low-window fold is
                // skipped.
                ctx.C = t0 >= t1;
                if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(33725362, true); goto _0202A250; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33725344,6,true);
                ctx.R1 = 26;
                // 26 << 22 builds 0x06800000, the base removed before halving.
                ctx.R1 <<= 22;
                ctx.R0 -= ctx.R1;
                ctx.R0 >>= 1;
                v0 = ctx.R0;
                v1 = ctx.R2;
                // Adds the 0x06820000 still held in R2 from the compare. C is the unsigned carry
                // (sum below an operand), and V flags a sign change when both operands share a
                // sign.
                vr = v0 + v1;
                ctx.N = (int)vr < 0;
                ctx.Z = vr == 0;
                ctx.C = vr < v0;
                ctx.V = (((v0 ^ vr) & (v1 ^ vr)) >> 31) != 0;
                ctx.R0 = vr;
                // R14 is not written by this routine, so its target matches sr. Other targets are
                // mapped to labels here, rejected with JumpError if they fall inside the body, or
                // handed to IndirectJump and TailJump.
                rt = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(rt, (rt & 1) != 0);
                if ((rt & ~1U) != sr) {
                    switch (rt & ~1U) {
                        case 33725362: goto _0202A250;
                        case 33725382: goto _0202A268;
                    }
                    if ((rt & ~1U) - 33725346 < 54) throw Recomp.JumpError(nameof(Original.FUN_02029BA0), 33725360, rt);
                    lr = ctx.R14; Recomp.IndirectJump(ctx, rt); Recomp.TailJump(ctx, lr, sr);
                }
                // CPSR bit 5 is the Thumb state bit. It is set from the low bit of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1U) << 5), 255); return;
            _0202A250:
                Scheduler.Cycles += CPUTiming.FetchCycles(33725344,3,true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33725388);
                ctx.R2 = (uint)109314048; // 0x06840000   
                t0 = ctx.R0;
                t1 = ctx.R2;
                vr = t0 - t1;
                ctx.N = (int)vr < 0;
                ctx.Z = vr == 0;
                ctx.C = t0 >= t1;
                ctx.V = (((t0 ^ t1) & (t0 ^ vr)) >> 31) != 0;
                // No carry means R0 < 0x06840000, which leaves R0 as it is.
                if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(33725382, true); goto _0202A268; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33725344,3,true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33725392);
                ctx.R1 = (uint)109445120; // 0x06860000   
                t0 = ctx.R0;
                t1 = ctx.R1;
                vr = t0 - t1;
                ctx.N = (int)vr < 0;
                ctx.Z = vr == 0;
                ctx.C = t0 >= t1;
                ctx.V = (((t0 ^ t1) & (t0 ^ vr)) >> 31) != 0;
                // R0 >= 0x06860000 is also left unchanged.
                if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(33725382, true); goto _0202A268; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33725344,1,true) + CPUTiming.FetchCycles(33725376, 3, true);
                // Example: 0x06850000 minus 0x06840000 is 0x10000, halved to 0x8000, plus
                // 0x06830000 gives 0x06838000.
                ctx.R0 -= ctx.R2;
                ctx.R1 = ctx.R0 >> 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33725396);
                ctx.R0 = (uint)109248512; // 0x06830000   
                v0 = ctx.R1;
                v1 = ctx.R0;
                vr = v0 + v1;
                ctx.N = (int)vr < 0;
                ctx.Z = vr == 0;
                ctx.C = vr < v0;
                ctx.V = (((v0 ^ vr) & (v1 ^ vr)) >> 31) != 0;
                ctx.R0 = vr;
            _0202A268:
                do {
                    // Shared exit: re-reads R14 and applies the same dispatch, repeating while the
                    // target is this exit itself.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33725376,1,true);
                    rt = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(rt, (rt & 1) != 0);
                    if ((rt & ~1U) == sr) goto _0202A278;
                    if ((rt & ~1U) == 33725362) goto _0202A250;
                } while ((rt & ~1U) == 33725382);
                // The unsigned subtract wraps targets below 0x02029BA2 to huge values. Only
                // addresses from 0x02029BA2 up to 0x02029BD8 without a label raise JumpError.
                if ((rt & ~1U) - 33725346 < 54) throw Recomp.JumpError(nameof(Original.FUN_02029BA0), 33725382, rt);
                lr = ctx.R14; Recomp.IndirectJump(ctx, rt); Recomp.TailJump(ctx, lr, sr);
            _0202A278:
                ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1U) << 5), 255); return;
            }
            /// <summary>
            /// Replaces R0 with the word at R0 - 8 and jumps to 0x02029BA1, the entry of
            /// FUN_02029BA0 with the Thumb bit set. R14 is left alone, so the folding code returns
            /// to this routine's caller.
            /// </summary>
            public static void FUN_02029BD8(RecompContext ctx) { Recomp.NoteEntry(33725400);
                uint sr = ctx.R14 & ~1U;
                uint t0, t1, vr, rt, lr;
                Scheduler.Cycles += CPUTiming.FetchCycles(33725376,4,true);
                Recomp.NoteBlock(ctx, 33725400);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,33725400);
                t0 = ctx.R0;
                t1 = 8;
                vr = t0 - t1;
                ctx.N = (int)vr < 0;
                ctx.Z = vr == 0;
                ctx.C = t0 >= t1;
                ctx.V = (((t0 ^ t1) & (t0 ^ vr)) >> 31) != 0;
                ctx.R0 = vr;
                // The flags stay as the subtract of 8 set them; only the loaded word is passed on.
                ctx.R0 = Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33725408);
                ctx.R3 = (uint)33725345;
                rt = ctx.R3; Scheduler.Cycles += CPUTiming.JumpCycles(rt, (rt & 1) != 0);
                if ((rt & ~1U) != sr) {
                    // Range check for 0x02029BDA up to 0x02029BE4. The target 0x02029BA0 wraps to
                    // a huge difference, so it goes out through IndirectJump.
                    if ((rt & ~1U) - 33725402 < 10) throw Recomp.JumpError(nameof(Original.FUN_02029BD8), 33725406, rt);
                    lr = ctx.R14; Recomp.IndirectJump(ctx, rt); Recomp.TailJump(ctx, lr, sr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1U) << 5), 255); return;
            }
            /// <summary>
            /// With p the entry R0, clears the byte at p+2. It then calls FUN_020297B8 with R0 =
            /// word at p-8, R1 unchanged, and R2 = word at p-4 with bits 31-30 cleared (bit 31 set
            /// again when the entry R3 was 0x80000000). R3 is the entry R1 if the entry R2 was
            /// nonzero, else 0, and p+2 is passed on the stack. Afterwards it sets bit 10 of the
            /// halfword at p+6.
            /// </summary>
            public static void FUN_02029BE4(RecompContext ctx) { Recomp.NoteEntry(33725412);
                uint sr = ctx.R14 & ~1U;
                uint t0, t1, v0, v1, vr, rt, sp, addr, lr;
            
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33725440)) goto _02029C18;
                    if (Recomp.TakePendingResume(33725444)) goto _02029C1C;
                    if (Recomp.TakePendingResume(33725454)) goto _02029C30;
                    if (Recomp.TakePendingResume(33725464)) goto _02029C38;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33725408,10,true);
                Recomp.NoteBlock(ctx, 33725412);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,33725412);
                // Pushes R3, R4, R5 and LR as a 16-byte block at SP-16, lowest register at the
                // lowest address, then subtracts the four-store SequentialSaving from the cycle
                // count.
                t0 = ctx.R13;
                t1 = 16;
                vr = t0 - t1;
                Write32(vr, ctx.R3);
                Write32(vr + 4, ctx.R4);
                Write32(vr + 8, ctx.R5);
                Write32(vr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(vr, 4, true);
                ctx.R13 = t0 - 16;
                // R5 takes the entry R2 and R4 takes p. R0 becomes p-16, so the loads at +12 and
                // +8 read p-4 and p-8.
                ctx.R5 = ctx.R2;
                ctx.R2 = ctx.R3;
                ctx.R3 = 2;
                ctx.R4 = ctx.R0;
                ctx.R0 -= 16;
                ctx.R3 <<= 30;
                v0 = ctx.R2;
                v1 = ctx.R3;
                // Only Z is produced. Equality of the entry R3 with 0x80000000 (2 << 30) selects
                // the path that sets bit 31.
                vr = v0 - v1;
                ctx.Z = vr == 0;
                // The load sits before the branch and does not touch Z.
                ctx.R2 = Word(ctx.R0 + 12);
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33725440, true); goto _02029C18; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33725408,4,true);
                // Shifting left then right by 2 clears bits 31-30. Example: 0xC0000010 becomes
                // 0x00000010, and the OR then gives 0x80000010.
                ctx.R2 <<= 2;
                ctx.R2 >>= 2;
                ctx.R2 |= ctx.R3; Scheduler.Cycles += CPUTiming.JumpCycles(33725444, true);
                goto _02029C1C;
            _02029C18:
                Scheduler.Cycles += CPUTiming.FetchCycles(33725440,2,true);
                ctx.R2 <<= 2;
                ctx.R2 >>= 2;
            _02029C1C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33725440, 4, true);
                ctx.R3 = 0;
                // The byte at p+2 is zeroed before the call. R3 stays 0 unless the entry R2 was
                // nonzero.
                Write8(ctx.R4 + 2, (byte)(ctx.R3));
                t0 = ctx.R5;
                ctx.Z = t0 == 0;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33725454, true); goto _02029C30; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33725440,1,true);
                ctx.R3 = ctx.R1;
            _02029C30:
                Scheduler.Cycles += CPUTiming.FetchCycles(33725440, 5, true);
                v0 = ctx.R4;
                v1 = 2;
                vr = v0 + v1;
                ctx.N = (int)vr < 0;
                ctx.Z = vr == 0;
                ctx.C = vr < v0;
                ctx.V = (((v0 ^ vr) & (v1 ^ vr)) >> 31) != 0;
                ctx.R5 = vr;
                // p+2 is written at [SP], the slot of the saved R3. The R3 popped on exit is
                // therefore this word, not the caller's R3.
                Write32(ctx.R13, ctx.R5);
                ctx.R0 = Word(ctx.R0 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(33724344, true);
                // The odd link value makes the callee return in Thumb state. If an unwind is under
                // way and TryResumeAt declines this address, the routine returns without running
                // the rest.
                ctx.R14 = 33725465;
                Recomp.PushActiveCall(33725464);
                Funcs.FUN_020297B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33725464)) return;
            _02029C38:
                Scheduler.Cycles += 1+CPUTiming.FetchCycles(33725440,4,true) + CPUTiming.FetchCycles(33725472, 2, true);
                ctx.R0 = 1;
                ctx.R1 = Halfword(ctx.R4 + 6);
                t0 = ctx.R0;
                vr = t0 << 10;
                // C takes bit 22, the last bit shifted out by a left shift of 10. 1 << 10 is
                // 0x400, so a halfword of 0x0003 is stored back as 0x0403.
                ctx.C = (t0 & (1U << 22)) != 0;
                ctx.R0 = vr;
                v0 = ctx.R0;
                v1 = ctx.R1;
                vr = v0 | v1;
                ctx.N = (int)vr < 0;
                ctx.Z = vr == 0;
                ctx.R0 = vr;
                Write16(ctx.R4 + 6, (ushort)(ctx.R0));
                sp = ctx.R13;
                addr = sp;
                ctx.R3 = Read32(addr);
                ctx.R4 = Read32(addr + 4);
                ctx.R5 = Read32(addr + 8);
                uint ret=Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = sp + 16;
                // The target comes from the stack, so it may differ from sr. The CPSR Thumb bit
                // below is taken from it, not from R14.
                rt = ret; Scheduler.Cycles += CPUTiming.JumpCycles(rt, (rt & 1) != 0);
                if ((rt & ~1U) != sr) {
                    switch (rt & ~1U) {
                        case 33725440: goto _02029C18;
                        case 33725444: goto _02029C1C;
                        case 33725454: goto _02029C30;
                    }
                    // Body range is 0x02029BE6 up to 0x02029C24.
                    if ((rt & ~1U) - 33725414 < 62) throw Recomp.JumpError(nameof(Original.FUN_02029BE4), 33725474, rt);
                    lr = ctx.R14; Recomp.IndirectJump(ctx, rt); Recomp.TailJump(ctx, lr, sr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32U) | ((rt & 1U) << 5), 255); return;
            }
            /// <summary>
            /// Same shape as FUN_02029BE4, with p the entry R0 and R3-R7 plus LR saved. R0 for
            /// FUN_020297B8 comes from FUN_02029BD8, the folded word at p-8. R2 is the entry R3,
            /// rebuilt from the word at p-4 with bit 31 set when it equals 0x80000000, or replaced
            /// as below when it is zero. Afterwards it sets bit 11 of the halfword at p+6.
            /// </summary>
            public static void FUN_02029C24(RecompContext ctx) { Recomp.NoteEntry(33725476);
                uint sr = ctx.R14 & ~1U;
                uint t0, t1, v0, v1, vr, rt, sp, addr, lr;
            
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33725506)) goto _02029C58;
                    if (Recomp.TakePendingResume(33725516)) goto _02029C64;
                    if (Recomp.TakePendingResume(33725526)) goto _02029C78;
                    if (Recomp.TakePendingResume(33725532)) goto _02029C7C;
                    if (Recomp.TakePendingResume(33725546)) goto _02029C98;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33725472,10,true);
                Recomp.NoteBlock(ctx, 33725476);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,33725476);
                t0 = ctx.R13;
                t1 = 24;
                vr = t0 - t1;
                Write32(vr, ctx.R3);
                Write32(vr + 4, ctx.R4);
                Write32(vr + 8, ctx.R5);
                Write32(vr + 12, ctx.R6);
                Write32(vr + 16, ctx.R7);
                Write32(vr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(vr, 6, true);
                ctx.R13 = t0 - 24;
                // R6 keeps the entry R1, R1 the entry R2, R5 p and R4 the entry R3, while R0
                // becomes p-16.
                ctx.R6 = ctx.R1;
                ctx.R1 = ctx.R2;
                ctx.R2 = 2;
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R3;
                ctx.R2 <<= 30;
                ctx.R0 -= 16;
                v0 = ctx.R4;
                v1 = ctx.R2;
                vr = v0 - v1;
                ctx.Z = vr == 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33725506, true); goto _02029C58; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33725472,4,true) + CPUTiming.FetchCycles(33725504, 1, true);
                ctx.R3 = Word(ctx.R0 + 12);
                ctx.R3 <<= 2;
                ctx.R3 >>= 2;
                ctx.R4 = ctx.R3;
                ctx.R4 |= ctx.R2;
            _02029C58:
                Scheduler.Cycles += CPUTiming.FetchCycles(33725504, 2, true);
                t0 = ctx.R4;
                ctx.Z = t0 == 0;
                // A zero R4 becomes the word at p-4 with bits 31-30 dropped and halved. Example:
                // 0xC0000010 << 2 = 0x40, and >> 3 gives 0x8.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33725516, true); goto _02029C64; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33725504,3,true);
                ctx.R0 = Word(ctx.R0 + 12);
                ctx.R0 <<= 2;
                ctx.R4 = ctx.R0 >> 3;
            _02029C64:
                Scheduler.Cycles += CPUTiming.FetchCycles(33725504, 4, true);
                ctx.R7 = 0;
                Write8(ctx.R5 + 2, (byte)(ctx.R7));
                t0 = ctx.R1;
                ctx.Z = t0 == 0;
                // R7, the later fourth argument, stays 0 when the entry R2 was zero and otherwise
                // takes the entry R1.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33725526, true); goto _02029C78; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33725504,1,true);
                ctx.R7 = ctx.R6;
            _02029C78:
                Scheduler.Cycles += CPUTiming.FetchCycles(33725504, 3, true);
                v0 = ctx.R5;
                v1 = 0;
                vr = v0 + v1;
                ctx.N = (int)vr < 0;
                ctx.Z = vr == 0;
                ctx.C = vr < v0;
                ctx.V = (((v0 ^ vr) & (v1 ^ vr)) >> 31) != 0;
                // R0 = p with flags set, the argument from which FUN_02029BD8 reads p-8.
                ctx.R0 = vr;
                Scheduler.Cycles += CPUTiming.JumpCycles(33725400, true);
                ctx.R14 = 33725533;
                Recomp.PushActiveCall(33725532);
                Funcs.FUN_02029BD8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33725532)) return;
            _02029C7C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33725504, 2, true) + CPUTiming.FetchCycles(33725536, 5, true);
                // FUN_02029BD8 and FUN_02029BA0 overwrite R1-R3, so these are reloaded from the
                // saved copies. p+2 goes into the saved-R3 slot at [SP] as the stack argument.
                ctx.R1 = ctx.R5 + 2;
                Write32(ctx.R13, ctx.R1);
                ctx.R1 = ctx.R6;
                ctx.R2 = ctx.R4;
                t0 = ctx.R7;
                t1 = 0;
                vr = t0 + t1;
                ctx.N = (int)vr < 0;
                ctx.Z = vr == 0;
                ctx.C = vr < t0;
                ctx.V = (((t0 ^ vr) & (t1 ^ vr)) >> 31) != 0;
                ctx.R3 = vr;
                Scheduler.Cycles += CPUTiming.JumpCycles(33724344, true);
                ctx.R14 = 33725547;
                Recomp.PushActiveCall(33725546);
                Funcs.FUN_020297B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33725546)) return;
            _02029C98:
                Scheduler.Cycles += 1+CPUTiming.FetchCycles(33725536,6,true);
                ctx.R0 = 2;
                ctx.R1 = Halfword(ctx.R5 + 6);
                v0 = ctx.R0;
                t0 = v0 << 10;
                ctx.C = (v0 & (1U << 22)) != 0;
                // 2 << 10 = 0x800, so this routine sets bit 11 where FUN_02029BE4 sets bit 10.
                ctx.R0 = t0;
                t0 = ctx.R0;
                v0 = ctx.R1;
                vr = t0 | v0;
                ctx.N = (int)vr < 0;
                ctx.Z = vr == 0;
                ctx.R0 = vr;
                Write16(ctx.R5 + 6, (ushort)(ctx.R0));
                sp = ctx.R13;
                addr = sp;
                ctx.R3 = Read32(addr);
                ctx.R4 = Read32(addr + 4);
                ctx.R5 = Read32(addr + 8);
                ctx.R6 = Read32(addr + 12);
                ctx.R7 = Read32(addr + 16);
                uint ret=Read32(addr + 20);
                // Pops six words and releases the 24-byte block. R3 comes back as p+2 from the
                // argument slot.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = sp + 24;
                rt = ret; Scheduler.Cycles += CPUTiming.JumpCycles(rt, (rt & 1) != 0);
                if ((rt & ~1U) != sr) {
                    switch (rt & ~1U) {
                        case 33725506: goto _02029C58;
                        case 33725516: goto _02029C64;
                        case 33725526: goto _02029C78;
                    }
                    // Body range is 0x02029C26 up to 0x02029C76.
                    if ((rt & ~1U) - 33725478 < 80) throw Recomp.JumpError(nameof(Original.FUN_02029C24), 33725556, rt);
                    lr = ctx.R14; Recomp.IndirectJump(ctx, rt); Recomp.TailJump(ctx, lr, sr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32U) | ((rt & 1U) << 5), 255); return;
            }
        }
    }
}
