/*
 * Four ARM9 Thumb routines run against a shared RecompContext register set and the emulated
 * NTRModern.ARM9 memory, charging estimated cycles to the scheduler as they go. Each one follows
 * the same shape: note the entry, jump to a pending resume label if one is set, push registers
 * onto the emulated stack, do its work and its calls with R14 holding the Thumb return site, then
 * pop and return through the saved link word. FUN_0209340C and FUN_020934A0 both load a pointer
 * from the word at 0x2121CF4+40. Both then fill the halfwords at +28 and +30 and the bytes at
 * +0x21 and +0x22 of that block: the first from its arguments, the second by copying other fields
 * of the same block. FUN_0209340C calls FUN_0209345C. FUN_020934E4 forwards its three arguments to
 * FUN_020934FC behind 0x21A6AA4, an address the other routines also pass to their callees.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes two values in R0 and R1 and writes them, with 256-R0 and 0x30-R1, as halfwords
        /// into the block at [0x2121CF4+40]. It then calls FUN_0202583C, FUN_0209345C and
        /// FUN_020247D8 in that order. On return only R4 and SP are restored; R0-R3 hold whatever
        /// the last callee left.
        /// </summary>
        public static void FUN_0209340C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x209340C);
            // Bit 0 is cleared so the value can be compared with the popped return word regardless
            // of the Thumb bit.
            uint returnAddress__ = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, control skips the prologue and continues directly after
            // the matching call site, with the stack frame already in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x209343A)) goto L_209343A;
                if (Recomp.TakePendingResume(0x2093444)) goto L_2093444;
                if (Recomp.TakePendingResume(0x209344E)) goto L_209344E;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2093400, 10, true) + CPUTiming.FetchCycles(0x2093420, 13, true);
            Recomp.NoteBlock(ctx, 0x209340C);
            // Pending scheduler events are handled before any stack write, once the fetch cost of
            // this block has been charged.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x209340C);
            uint stackAddress__ = ctx.R13;
            // Pushes R4 and the link register as two consecutive words (8 bytes); the sequential
            // saving is then subtracted from the cycle count.
            uint address__ = stackAddress__ - 8;
            NTRModern.ARM9.Memory.Write32(address__, ctx.R4);
            NTRModern.ARM9.Memory.Write32(address__ + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(address__, 2, true);
            ctx.R13 = stackAddress__ - 8;
            // Charges the word read that supplies the constant loaded on the next line.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2093450);
            ctx.R2 = 0x2121CF4;
            ctx.R3 = 0x1;
            // R2 becomes the block pointer P used by every store below.
            ctx.R2 = Loads.Word(ctx.R2 + 40);
            // R3 = 1 << 8 = 256.
            ctx.R3 = ctx.R3 << 8;
            NTRModern.ARM9.Memory.Write16(ctx.R2 + 24, (ushort)(ctx.R0));
            NTRModern.ARM9.Memory.Write16(ctx.R2 + 26, (ushort)(ctx.R1));
            // For example, R0 = 16 gives 256 - 16 = 240, which is stored at P+28; only the low 16
            // bits are kept.
            ctx.R0 = ctx.R3 - ctx.R0;
            NTRModern.ARM9.Memory.Write16(ctx.R2 + 28, (ushort)(ctx.R0));
            ctx.R0 = 0x30;
            // For example, R1 = 8 gives 0x30 - 8 = 40 at P+30. If R1 = 0x40 the uint wraps and the
            // halfword 0xFFF0 is stored.
            ctx.R0 = ctx.R0 - ctx.R1;
            NTRModern.ARM9.Memory.Write16(ctx.R2 + 30, (ushort)(ctx.R0));
            ctx.R0 = ctx.R2;
            ctx.R1 = 0x1;
            ctx.R0 = ctx.R0 + 0x21;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)(ctx.R1));
            ctx.R0 = 0x0;
            // R2 advances to P+0x22 with C and V updated while N and Z are untouched, and the byte
            // 0 is stored there.
            uint __20511 = ctx.R2;
            uint __20512 = 0x22;
            uint __20513 = __20511 + __20512;
            ctx.C = __20513 < __20511;
            ctx.V = (~(__20511 ^ __20512) & (__20511 ^ __20513)) >> 31 != 0;
            ctx.R2 = __20513;
            NTRModern.ARM9.Memory.Write8(ctx.R2, (byte)(ctx.R0));
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2093454);
            // Arguments for FUN_0202583C are R0 = 0x20931BD and R1 = 0x42; the move of 0x42 clears
            // both N and Z.
            ctx.R0 = 0x20931BD;
            uint __20521 = 0x42;
            ctx.N = (int)(__20521) < 0;
            ctx.Z = 0 == __20521;
            ctx.R1 = 0x42;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202583C, true);
            // The link value is the call site with bit 0 set, so the callee returns in Thumb
            // state.
            ctx.R14 = 0x209343B;
            // The call is bracketed by Push/PopActiveCall with the site address. If the runtime is
            // unwinding afterwards, the routine returns unless TryResumeAt accepts this site.
            Recomp.PushActiveCall(0x209343A);
            RecompiledFuncs.ARM9.Funcs.FUN_0202583C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209343A)) return;
            L_209343A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2093420, 3, true) + CPUTiming.FetchCycles(0x2093440, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2093458);
            // R4 holds 0x21A6AA4 so it can be passed again after FUN_0209345C returns, which works
            // because that routine restores R4 from its frame. Adding 0 sets N and Z from the
            // value and clears C and V.
            ctx.R4 = 0x21A6AA4;
            ctx.R1 = 0x1;
            uint __20530 = ctx.R4;
            uint __20531 = 0x0;
            uint __20532 = __20530 + __20531;
            ctx.N = (int)(__20532) < 0;
            ctx.Z = 0 == __20532;
            ctx.C = __20532 < __20530;
            ctx.V = (~(__20530 ^ __20531) & (__20530 ^ __20532)) >> 31 != 0;
            ctx.R0 = __20532;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x209345C, true);
            ctx.R14 = 0x2093445;
            Recomp.PushActiveCall(0x2093444);
            // R1 = 1 here, so FUN_0209345C takes its non-zero path and calls FUN_0203C138.
            RecompiledFuncs.ARM9.Funcs.FUN_0209345C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2093444)) return;
            L_2093444:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2093440, 5, true);
            uint __20540 = ctx.R4;
            uint __20541 = 0x0;
            uint __20542 = __20540 + __20541;
            ctx.C = __20542 < __20540;
            ctx.V = (~(__20540 ^ __20541) & (__20540 ^ __20542)) >> 31 != 0;
            // FUN_020247D8 receives R0 = 0x21A6AA4, R1 = 1 and R2 = 0.
            ctx.R0 = __20542;
            ctx.R1 = 0x1;
            uint __20550 = 0x0;
            ctx.N = (int)(__20550) < 0;
            ctx.Z = 0 == __20550;
            ctx.R2 = 0x0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20247D8, true);
            ctx.R14 = 0x209344F;
            Recomp.PushActiveCall(0x209344E);
            RecompiledFuncs.ARM9.Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209344E)) return;
            L_209344E:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2093440, 1, true);
            uint __20559 = ctx.R13;
            uint address____20580 = __20559;
            // Restores R4 and reads the saved link word, then releases the 8-byte frame.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(address____20580);
            uint __20560 = NTRModern.ARM9.Memory.Read32(address____20580 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(address____20580, 2, false);
            ctx.R13 = __20559 + 8;
            // Bit 0 of the popped word selects the Thumb timing for the return jump.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__20560, (__20560 & 1) != 0);
            if ((__20560 & 0xFFFFFFFEu) != returnAddress__)
            {
                // The unsigned subtraction makes one compare cover 0x209340E through 0x209345B.
                // For example, 0x2093450 - 0x209340E = 0x42 < 0x4E throws, while any address below
                // 0x209340E wraps to a large value and passes to the indirect jump.
                if (((__20560 & 0xFFFFFFFEu) - 0x209340E) < 0x4E) throw Recomp.JumpError("FUN_0209340C", 0x209344E, __20560);
                // A return word that is neither the caller's address nor inside this routine is
                // run through IndirectJump. TailJump then gets the R14 captured before that jump
                // together with the expected return address.
                uint R14value__ = ctx.R14;
                Recomp.IndirectJump(ctx, __20560);
                Recomp.TailJump(ctx, R14value__, returnAddress__);
            }
            // CPSR bit 5 (the T bit) takes bit 0 of the return address. The 0xFF mask confines the
            // write to the control byte.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(__20560 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Takes a base address in R0 and a flag in R1. It stores two words near base+0xA6C and
        /// calls FUN_01FF97D0 over the region starting at base+0x18. When the flag is non-zero, it
        /// also passes fields of the block at [0x2121CF4+40] to FUN_0203C138 and then zeroes that
        /// block's word at +40.
        /// </summary>
        public static void FUN_0209345C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x209345C);
            uint returnAddress__ = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2093476)) goto L_2093476;
                if (Recomp.TakePendingResume(0x2093494)) goto L_2093494;
                if (Recomp.TakePendingResume(0x2093496)) goto L_2093496;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2093440, 2, true) + CPUTiming.FetchCycles(0x2093460, 11, true);
            Recomp.NoteBlock(ctx, 0x209345C);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x209345C);
            uint stackAddress__ = ctx.R13;
            // Pushes R1-R5 and the link register as six words (24 bytes), so the saved R1 and R2
            // sit at [SP] and [SP+4].
            uint address__ = stackAddress__ - 24;
            NTRModern.ARM9.Memory.Write32(address__, ctx.R1);
            NTRModern.ARM9.Memory.Write32(address__ + 4, ctx.R2);
            NTRModern.ARM9.Memory.Write32(address__ + 8, ctx.R3);
            NTRModern.ARM9.Memory.Write32(address__ + 12, ctx.R4);
            NTRModern.ARM9.Memory.Write32(address__ + 16, ctx.R5);
            NTRModern.ARM9.Memory.Write32(address__ + 20, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(address__, 6, true);
            ctx.R13 = stackAddress__ - 24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2093498);
            ctx.R2 = 0xA6C;
            // The flag moves to R5 and the base copy to R1 before R0 and R1 are reused as call
            // arguments.
            ctx.R5 = ctx.R1;
            ctx.R4 = 0x0;
            ctx.R1 = ctx.R0;
            // Stores 0 at base+0xA6C, and base+0x18 at base+0xA68, since R3 = 0xA6C - 4.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R4);
            ctx.R3 = ctx.R2 - 4;
            ctx.R1 = ctx.R1 + 0x18;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R3, ctx.R1);
            ctx.R0 = 0x0;
            // R2 = 0xA6C - 0x1C = 0xA50. FUN_01FF97D0 therefore gets R0 = 0, R1 = base+0x18 and R2
            // = 0xA50, and base+0x18+0xA50 = base+0xA68 ends exactly where the word just written
            // begins.
            uint __20590 = ctx.R2;
            uint __20591 = 0x1C;
            uint __20592 = __20590 - __20591;
            ctx.N = (int)(__20592) < 0;
            ctx.Z = 0 == __20592;
            ctx.C = __20590 >= __20591;
            ctx.V = ((__20590 ^ __20591) & (__20590 ^ __20592)) >> 31 != 0;
            ctx.R2 = __20592;
            // This call site charges a flat 2 cycles instead of using JumpCycles.
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 0x2093477;
            Recomp.PushActiveCall(0x2093476);
            RecompiledFuncs.ARM9.Funcs.FUN_01FF97D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2093476)) return;
            L_2093476:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2093460, 2, true);
            // Compares the entry flag (saved in R5) with zero. Zero branches straight to the
            // epilogue, leaving the block at [0x2121CF4+40] untouched.
            uint __20600 = ctx.R5;
            uint __20601 = 0x0;
            uint __20602 = __20600 - __20601;
            ctx.N = (int)(__20602) < 0;
            ctx.Z = 0 == __20602;
            ctx.C = __20600 >= __20601;
            ctx.V = ((__20600 ^ __20601) & (__20600 ^ __20602)) >> 31 != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2093496, true);
                goto L_2093496;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2093460, 3, true) + CPUTiming.FetchCycles(0x2093480, 10, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209349C);
            ctx.R0 = 0x2121CF4;
            ctx.R1 = 0x18;
            // R5 is reused as the block pointer P because the flag is no longer needed.
            ctx.R5 = Loads.Word(ctx.R0 + 40);
            uint __20618 = 0x1A;
            ctx.N = (int)(__20618) < 0;
            ctx.Z = 0 == __20618;
            ctx.R2 = 0x1A;
            // Two stack arguments are written: the halfword at P+30 to [SP] and 0 to [SP+4]. These
            // are the slots holding the saved R1 and R2, so on this path the epilogue reloads R1
            // and R2 from these values unless the callee changes them.
            ctx.R0 = Loads.Halfword(ctx.R5 + 30);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R4);
            // R1 and R2 are read as signed halfwords from P+24 and P+26, while R3 is unsigned from
            // P+28. A stored 0xFFF0 therefore arrives in R1 as -16 but in R3 as 65520. R0 takes
            // the word at P+20.
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
            ctx.R3 = Loads.Halfword(ctx.R5 + 28);
            ctx.R0 = Loads.Word(ctx.R5 + 20);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x203C138, true);
            ctx.R14 = 0x2093495;
            Recomp.PushActiveCall(0x2093494);
            RecompiledFuncs.ARM9.Funcs.FUN_0203C138(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2093494)) return;
            L_2093494:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2093480, 1, true);
            // Uses R4 (still 0) and R5 (still P) after the call, so it depends on FUN_0203C138
            // preserving them as callee-saved registers.
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 40, ctx.R4);
            // Reached by the zero-flag branch, by fall-through after the call, and again when the
            // popped return word equals this label.
            L_2093496:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2093480, 1, true);
            uint address____20814 = ctx.R13;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(address____20814);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(address____20814 + 4);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(address____20814 + 8);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(address____20814 + 12);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(address____20814 + 16);
            uint __20620 = NTRModern.ARM9.Memory.Read32(address____20814 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(address____20814, 6, false);
            ctx.R13 = ctx.R13 + 24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__20620, (__20620 & 1) != 0);
            if ((__20620 & 0xFFFFFFFEu) != returnAddress__)
            {
                // A return word pointing at this label re-runs the epilogue, popping another
                // 24-byte frame from the updated SP.
                if ((__20620 & 0xFFFFFFFEu) == 0x2093496) goto L_2093496;
                // Covers 0x209345E through 0x209349F; the label at 0x2093496 was already handled
                // above.
                if (((__20620 & 0xFFFFFFFEu) - 0x209345E) < 0x42) throw Recomp.JumpError("FUN_0209345C", 0x2093496, __20620);
                uint R14value__ = ctx.R14;
                Recomp.IndirectJump(ctx, __20620);
                Recomp.TailJump(ctx, R14value__, returnAddress__);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(__20620 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Reads no arguments. It calls FUN_0202489C with 0x21A6AA4 and FUN_0202588C with 0x20931BD
        /// and 0x42. It then calls FUN_02056E50 on two addresses inside the block at [0x2121CF4+40]
        /// and copies four fields of that block into the slots that FUN_0209340C fills from its
        /// arguments.
        /// </summary>
        public static void FUN_020934A0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20934A0);
            uint returnAddress__ = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20934A8)) goto L_20934A8;
                if (Recomp.TakePendingResume(0x20934B0)) goto L_20934B0;
                if (Recomp.TakePendingResume(0x20934BE)) goto L_20934BE;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20934A0, 4, true);
            Recomp.NoteBlock(ctx, 0x20934A0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20934A0);
            uint stackAddress__ = ctx.R13;
            uint address__ = stackAddress__ - 8;
            NTRModern.ARM9.Memory.Write32(address__, ctx.R4);
            NTRModern.ARM9.Memory.Write32(address__ + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(address__, 2, true);
            ctx.R13 = stackAddress__ - 8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20934D8);
            ctx.R0 = 0x21A6AA4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202489C, true);
            ctx.R14 = 0x20934A9;
            Recomp.PushActiveCall(0x20934A8);
            RecompiledFuncs.ARM9.Funcs.FUN_0202489C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20934A8)) return;
            L_20934A8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20934A0, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20934DC);
            ctx.R0 = 0x20931BD;
            uint __20630 = 0x42;
            ctx.N = (int)(__20630) < 0;
            ctx.Z = 0 == __20630;
            ctx.R1 = 0x42;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202588C, true);
            ctx.R14 = 0x20934B1;
            Recomp.PushActiveCall(0x20934B0);
            RecompiledFuncs.ARM9.Funcs.FUN_0202588C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20934B0)) return;
            L_20934B0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20934A0, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20934E0);
            ctx.R0 = 0x2121CF4;
            // R4 holds the block pointer P across the next call, so the copies after it rely on
            // the callee preserving R4.
            ctx.R4 = Loads.Word(ctx.R0 + 40);
            ctx.R0 = ctx.R4;
            // FUN_02056E50 receives R0 = P+0x18 and R1 = P+4; the flags come from the P+4
            // addition.
            ctx.R0 = ctx.R0 + 0x18;
            uint __20641 = ctx.R4;
            uint __20642 = 0x4;
            uint __20643 = __20641 + __20642;
            ctx.N = (int)(__20643) < 0;
            ctx.Z = 0 == __20643;
            ctx.C = __20643 < __20641;
            ctx.V = (~(__20641 ^ __20642) & (__20641 ^ __20643)) >> 31 != 0;
            ctx.R1 = __20643;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2056E50, true);
            ctx.R14 = 0x20934BF;
            Recomp.PushActiveCall(0x20934BE);
            RecompiledFuncs.ARM9.Funcs.FUN_02056E50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20934BE)) return;
            L_20934BE:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20934A0, 1, true) + CPUTiming.FetchCycles(0x20934C0, 11, true);
            // Copies the halfword at P+8 to P+28 and the one at P+10 to P+30.
            ctx.R0 = Loads.Halfword(ctx.R4 + 8);
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 28, (ushort)(ctx.R0));
            ctx.R0 = Loads.Halfword(ctx.R4 + 10);
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 30, (ushort)(ctx.R0));
            ctx.R0 = ctx.R4;
            // Copies the byte at P+12 to P+0x21 and the byte at P+13 to P+0x22. R4 is overwritten
            // with P+0x22 here, which the following pop replaces with the caller's R4.
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 12);
            ctx.R0 = ctx.R0 + 0x21;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)(ctx.R1));
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 13);
            uint __20657 = ctx.R4;
            uint __20658 = 0x22;
            uint __20659 = __20657 + __20658;
            ctx.N = (int)(__20659) < 0;
            ctx.Z = 0 == __20659;
            ctx.C = __20659 < __20657;
            ctx.V = (~(__20657 ^ __20658) & (__20657 ^ __20659)) >> 31 != 0;
            ctx.R4 = __20659;
            NTRModern.ARM9.Memory.Write8(ctx.R4, (byte)(ctx.R0));
            uint address____20821 = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(address____20821);
            uint __20660 = NTRModern.ARM9.Memory.Read32(address____20821 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(address____20821, 2, false);
            ctx.R13 = ctx.R13 + 8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__20660, (__20660 & 1) != 0);
            if ((__20660 & 0xFFFFFFFEu) != returnAddress__)
            {
                // Covers 0x20934A2 through 0x20934E3.
                if (((__20660 & 0xFFFFFFFEu) - 0x20934A2) < 0x42) throw Recomp.JumpError("FUN_020934A0", 0x20934D4, __20660);
                uint R14value__ = ctx.R14;
                Recomp.IndirectJump(ctx, __20660);
                Recomp.TailJump(ctx, R14value__, returnAddress__);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(__20660 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Forwards its three arguments to FUN_020934FC shifted up one register: R1 = entry R0, R2
        /// = entry R1, R3 = entry R2, with 0x21A6AA4 in R0. R3-R5 are restored before it returns.
        /// </summary>
        public static void FUN_020934E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20934E4);
            uint returnAddress__ = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20934F6)) goto L_20934F6;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20934E0, 9, true);
            Recomp.NoteBlock(ctx, 0x20934E4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20934E4);
            uint stackAddress__ = ctx.R13;
            uint address__ = stackAddress__ - 16;
            // Saving R3 along with R4, R5 and the link register keeps the frame at 16 bytes and
            // lets the caller's R3 be restored even though it carries an argument.
            NTRModern.ARM9.Memory.Write32(address__, ctx.R3);
            NTRModern.ARM9.Memory.Write32(address__ + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(address__ + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(address__ + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(address__, 4, true);
            ctx.R13 = stackAddress__ - 16;
            // The entry arguments are moved to R5, R4 and R3 first so that R0 can be loaded with
            // the constant without losing them.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R3 = ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20934F8);
            ctx.R0 = 0x21A6AA4;
            ctx.R1 = ctx.R5;
            uint __20680 = ctx.R4;
            uint __20681 = 0x0;
            uint __20682 = __20680 + __20681;
            ctx.N = (int)(__20682) < 0;
            ctx.Z = 0 == __20682;
            ctx.C = __20682 < __20680;
            ctx.V = (~(__20680 ^ __20681) & (__20680 ^ __20682)) >> 31 != 0;
            ctx.R2 = __20682;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20934FC, true);
            ctx.R14 = 0x20934F7;
            Recomp.PushActiveCall(0x20934F6);
            RecompiledFuncs.ARM9.Funcs.FUN_020934FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20934F6)) return;
            L_20934F6:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20934E0, 1, true);
            uint address____20820 = ctx.R13;
            // Restores R3, R4 and R5, so only R0-R2 can differ from their values at entry.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(address____20820);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(address____20820 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(address____20820 + 8);
            uint __20710 = NTRModern.ARM9.Memory.Read32(address____20820 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(address____20820, 4, false);
            ctx.R13 = ctx.R13 + 16;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__20710, (__20710 & 1) != 0);
            if ((__20710 & 0xFFFFFFFEu) != returnAddress__)
            {
                // Covers 0x20934E6 through 0x20934FB; for example, 0x20934F6 - 0x20934E6 = 0x10 <
                // 0x16 throws.
                if (((__20710 & 0xFFFFFFFEu) - 0x20934E6) < 0x16) throw Recomp.JumpError("FUN_020934E4", 0x20934F6, __20710);
                uint R14value__ = ctx.R14;
                Recomp.IndirectJump(ctx, __20710);
                Recomp.TailJump(ctx, R14value__, returnAddress__);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(__20710 & 1) << 5), 0xFF);
        }
    }
}
