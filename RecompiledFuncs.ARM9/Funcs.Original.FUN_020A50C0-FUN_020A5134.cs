/*
 * Runs three ARM9 Thumb routines on the shared RecompContext register file and guest memory. Each
 * one pushes registers on the guest stack, calls other routines and then takes one of two paths.
 * On success it stores a result word through the address the caller passed in R2 and returns 0 in
 * R0; when a check fails it returns 0xFFFFFFFF and stores nothing. FUN_020A50C0 and FUN_020A5100
 * choose their first call by the sign of R1 and then test the word at the address left in R0.
 * FUN_020A5134 passes a zeroed stack slot to FUN_020A40B0 and builds its output from that slot.
 * All three charge Scheduler.Cycles per block, check for pending resume points on entry, and end
 * by popping the return address and setting the Thumb bit from it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics.X86;
using System.Numerics;
using System.Runtime.Intrinsics;
using LibRecomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads R0 as a block address, R1 as a signed value and R2 as the output address. R0
            /// comes back as 0 after a word is stored at the output address. It comes back as
            /// 0xFFFFFFFF when bit 26 is clear in the word found at the address R0 holds after the
            /// first call.
            /// </summary>
            public static void FUN_020A50C0(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020A50C0u);
                // The entry link address with bit 0 cleared. Both pops compare their popped return
                // address with it to tell a plain return from a jump elsewhere.
                var _pfA9691E7_lr = ctx.R14 & ~1u;
                // When a resume is pending, control goes straight to the label that
                // TakePendingResume accepts. That skips the cycle charge, the event check and the
                // push below, so the pop that follows reads its frame at whatever R13 then holds.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A50D2u)) goto L_020A50D2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A50D4u)) goto L_020A50D4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A50D8u)) goto L_020A50D8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A50EEu)) goto L_020A50EE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A50F0u)) goto L_020A50F0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A50F6u)) goto L_020A50F6;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A50C0u, 4, true);

                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A50C0u);
                // Pending events are handled before any register or memory change in this block,
                // so a handler sees the registers as they were on entry.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A50C0u);
                {
                    // Pushes R4 and R14. R4 goes to the lower slot and R14 to the one above it,
                    // and R13 drops by 8 only after both writes are made.
                    var _ = ctx.R13;
                    var addr = _ - 8;
                    NTRModern.ARM9.Memory.Write32(addr, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = _ - 8;
                }
                // R4 carries the caller's output address down to the final store, because R2 is
                // reused below as a scratch register.
                ctx.R4 = ctx.R2;
                {
                    // Compares R1 with 0. N != V after it means R1 is negative as a signed 32-bit
                    // value. For example, R1 = 0xFFFFFFFF gives N = true and V = false, which
                    // takes the branch to the FUN_020B0028 call.
                    var rn = ctx.R1;
                    var op2 = (uint)0;
                    var _v = rn - op2;
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.C = rn >= op2;
                    ctx.V = ((int)((rn ^ op2) & (rn ^ _v))) < 0;
                }
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A50D4u, true);
                    goto L_020A50D4;
                }
            L_020A50C8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A50C0u, 5, true);
                // For R1 >= 0, R1 becomes R1 + word[R0 + 40] - 1 before the call, so R1 = 3 with a
                // word of 10 gives 12. The sum wraps modulo 2^32, and this method does not read
                // the flags set by the subtraction.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 40u);
                ctx.R1 = ctx.R1 + ctx.R2;
                {
                    var rn = ctx.R1;
                    var op2 = (uint)1;
                    var _v = rn - op2;
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.C = rn >= op2;
                    ctx.V = ((int)((rn ^ op2) & (rn ^ _v))) < 0;
                    ctx.R1 = _v;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0034u, true);
                // The return address is the label address with bit 0 set for Thumb state.
                // PushActiveCall records the even address, and PopActiveCall runs before the
                // unwinding check, so the record is removed whether or not an unwind is under way.
                ctx.R14 = 0x020A50D3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020A50D2u);
                Funcs.FUN_020B0034(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // When the callee leaves an unwind in progress, TryResumeAt decides whether
                // execution continues at this call's return label. When it refuses, the method
                // returns at once without popping its frame.
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A50D2u)) return; goto L_020A50D2; }
            L_020A50D2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A50C0u, 1, true);
                // After the FUN_020B0034 call, control joins the negative-R1 path at the shared
                // test block and skips the FUN_020B0028 call.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A50D8u, true);
                goto L_020A50D8;
            // Reached only when R1 is negative, and R1 and R2 are passed to FUN_020B0028 as
            // received.
            L_020A50D4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A50C0u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0028u, true);
                ctx.R14 = 0x020A50D9u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020A50D8u);
                Funcs.FUN_020B0028(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A50D8u)) return; goto L_020A50D8; }
            L_020A50D8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A50C0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A50E0u, 1, true);
                ctx.R1 = 1;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // Models a left shift by 26 with flags, whose carry is bit 32 - 26 = 6 of the
                // operand. With R1 = 1 that bit is clear, so C becomes false and R1 becomes
                // 0x04000000.
                ctx.C = (ctx.R1 & 64) != 0;
                ctx.R1 = ctx.R1 << 26;
                {
                    // Z is set when bit 26 of the loaded word is clear. For example, 0x04000000 &
                    // 0x05000002 = 0x04000000, so a word of 0x05000002 leaves Z false and
                    // continues to the success path.
                    var eq = ctx.R1 & ctx.R2;
                    ctx.Z = eq == 0;
                }
                // A clear bit 26 goes straight to the failure return without writing to the output
                // address.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A50F6u, true);
                    goto L_020A50F6;
                }
            L_020A50E2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A50E0u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A50FCu);
                ctx.R1 = 0x05000002;
                // R0 is replaced by the word at offset 4 of the same block, so the block address
                // is gone from here on. R2 still holds the offset-0 word for the compare below.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                {
                    // Only an exact match of the offset-0 word with 0x05000002 runs FUN_020182C8.
                    // Any other value with bit 26 set skips the call and stores the offset-4 word
                    // directly.
                    var rn = ctx.R2;
                    var op2 = ctx.R1;
                    var _v = rn - op2;
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.C = rn >= op2;
                    ctx.V = ((int)((rn ^ op2) & (rn ^ _v))) < 0;
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A50F0u, true);
                    goto L_020A50F0;
                }
            L_020A50EA:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A50E0u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182C8u, false);
                // FUN_020182C8 receives the offset-4 word in R0, and whatever it leaves in R0 is
                // the word stored at the output address.
                ctx.R14 = 0x020A50EFu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020A50EEu);
                Funcs.FUN_020182C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A50EEu)) return; goto L_020A50EE; }
            L_020A50EE:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A50E0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A50F0u, true);
            L_020A50F0:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A50E0u, 3, true);
                // Stores the result through the output address kept in R4. R0 is then set to 0
                // with Z true and N false as the success return.
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = (uint)0;
                {
                    var _v = ctx.R0;
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.R0 = _v;
                }
                uint _pfA9691E7_ret;
                {
                    // Pops R4 and the return address from the two slots written by the entry push,
                    // then raises R13 by 8.
                    var addr = ctx.R13;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr);
                    _pfA9691E7_ret = NTRModern.ARM9.Memory.Read32(addr + 4);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = addr + 8;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pfA9691E7_ret, (_pfA9691E7_ret & 1) != 0);
                // A popped address equal to the entry link address is a plain return. Any other
                // address is handled as a jump, checked first against this method's labels.
                if ((_pfA9691E7_ret & ~1u) != (_pfA9691E7_lr & ~1u))
                {
                    switch (_pfA9691E7_ret & ~1u)
                    {
                        case 0x020A50D4u: goto L_020A50D4;
                        case 0x020A50D8u: goto L_020A50D8;
                        case 0x020A50F0u: goto L_020A50F0;
                        case 0x020A50F6u: goto L_020A50F6;
                    }
                    // The unsigned subtraction makes one range test. Targets from 0x020A50C2
                    // through 0x020A50C2 + 61 = 0x020A50FF pass it, while a lower address wraps to
                    // a large value and fails. So a target inside the method's span that matches
                    // no label raises JumpError.
                    if ((_pfA9691E7_ret & ~1u) - 0x020A50C2u < 62u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A50C0", 0x020A50F4u, _pfA9691E7_ret);
                    // R14 is captured before IndirectJump runs, and that value is handed to
                    // TailJump together with the entry link address.
                    var _pfA9691E7_tail = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pfA9691E7_ret);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _pfA9691E7_tail, _pfA9691E7_lr);
                }
                // CPSR bit 5 is the Thumb state bit. It is taken from bit 0 of the popped return
                // address, and the value written differs from the current CPSR in no other bit.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_pfA9691E7_ret & 1u) << 0x5), 0xff);
                return;
            L_020A50F6:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A50E0u, 3, true);
                ctx.R0 = (uint)0;
                {
                    // Inverting 0 gives 0xFFFFFFFF, with N true and Z false, as the failure result
                    // in R0.
                    var _v = ~ctx.R0;
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.R0 = _v;
                }
                uint _pfA9691E7_ret2;
                {
                    // Uses the same pop and return handling as the success path. Only the address
                    // passed to JumpError differs.
                    var addr = ctx.R13;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr);
                    _pfA9691E7_ret2 = NTRModern.ARM9.Memory.Read32(addr + 4);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = addr + 8;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pfA9691E7_ret2, (_pfA9691E7_ret2 & 1) != 0);
                if ((_pfA9691E7_ret2 & ~1u) != (_pfA9691E7_lr & ~1u))
                {
                    switch (_pfA9691E7_ret2 & ~1u)
                    {
                        case 0x020A50D4u: goto L_020A50D4;
                        case 0x020A50D8u: goto L_020A50D8;
                        case 0x020A50F0u: goto L_020A50F0;
                        case 0x020A50F6u: goto L_020A50F6;
                    }
                    if ((_pfA9691E7_ret2 & ~1u) - 0x020A50C2u < 62u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A50C0", 0x020A50FAu, _pfA9691E7_ret2);
                    var _pfA9691E7_tail = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pfA9691E7_ret2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _pfA9691E7_tail, _pfA9691E7_lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_pfA9691E7_ret2 & 1u) << 0x5), 0xff);
            }
            /// <summary>
            /// Uses the same entry, sign test and calls as FUN_020A50C0. The test on the word at R0
            /// is instead an exact compare with 0x01000008. On a match, the word at R0 + 4 is
            /// stored at the caller's R2 and 0 is returned. On a mismatch, 0xFFFFFFFF is returned
            /// and nothing is stored.
            /// </summary>
            public static void FUN_020A5100(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020A5100u);
                // Compared against at both pops to tell a plain return from a jump.
                var _pfA9691E7_lr = ctx.R14 & ~1u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A5112u)) goto L_020A5112;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A5114u)) goto L_020A5114;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A5118u)) goto L_020A5118;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A5128u)) goto L_020A5128;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A5100u, 4, true);

                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A5100u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A5100u);
                {
                    var _ = ctx.R13;
                    var addr = _ - 8;
                    NTRModern.ARM9.Memory.Write32(addr, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = _ - 8;
                }
                // R4 keeps the output address across both calls, since R2 is reloaded below.
                ctx.R4 = ctx.R2;
                {
                    var rn = ctx.R1;
                    var op2 = (uint)0;
                    var _v = rn - op2;
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.C = rn >= op2;
                    ctx.V = ((int)((rn ^ op2) & (rn ^ _v))) < 0;
                }
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5114u, true);
                    goto L_020A5114;
                }
            L_020A5108:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A5100u, 5, true);
                // On the non-negative path, R1 = R1 + word[R0 + 40] - 1, so R1 = 0 with a word of
                // 1 gives 0.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 40u);
                ctx.R1 = ctx.R1 + ctx.R2;
                {
                    var rn = ctx.R1;
                    var op2 = (uint)1;
                    var _v = rn - op2;
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.C = rn >= op2;
                    ctx.V = ((int)((rn ^ op2) & (rn ^ _v))) < 0;
                    ctx.R1 = _v;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0034u, true);
                ctx.R14 = 0x020A5113u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020A5112u);
                Funcs.FUN_020B0034(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A5112u)) return; goto L_020A5112; }
            L_020A5112:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A5100u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5118u, true);
                goto L_020A5118;
            L_020A5114:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A5100u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0028u, true);
                ctx.R14 = 0x020A5119u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020A5118u);
                Funcs.FUN_020B0028(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A5118u)) return; goto L_020A5118; }
            L_020A5118:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A5100u, 4, true);
                // Both call paths join here, and the word is read from the address R0 holds after
                // the callee.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A5130u);
                ctx.R1 = 0x01000008;
                {
                    // This compare leaves N unchanged, and only Z is read. Any value other than
                    // exactly 0x01000008 therefore takes the 0xFFFFFFFF path.
                    var rn = ctx.R2;
                    var op2 = ctx.R1;
                    var _v = rn - op2;
                    ctx.Z = _v == 0;
                    ctx.C = rn >= op2;
                    ctx.V = ((int)((rn ^ op2) & (rn ^ _v))) < 0;
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5128u, true);
                    goto L_020A5128;
                }
            L_020A5120:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A5120u, 4, true);
                // The offset-4 word goes straight to the output address, with no further call
                // between the load and the store.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = (uint)0;
                {
                    var _v = ctx.R0;
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.R0 = _v;
                }
                uint _pfA9691E7_ret;
                {
                    var addr = ctx.R13;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr);
                    _pfA9691E7_ret = NTRModern.ARM9.Memory.Read32(addr + 4);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = addr + 8;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pfA9691E7_ret, (_pfA9691E7_ret & 1) != 0);
                if ((_pfA9691E7_ret & ~1u) != (_pfA9691E7_lr & ~1u))
                {
                    switch (_pfA9691E7_ret & ~1u)
                    {
                        case 0x020A5114u: goto L_020A5114;
                        case 0x020A5118u: goto L_020A5118;
                        case 0x020A5128u: goto L_020A5128;
                    }
                    // 0x020A5102 + 50 = 0x020A5134, so targets from 0x020A5102 through 0x020A5133
                    // that match no label raise JumpError. Anything outside that span goes through
                    // IndirectJump.
                    if ((_pfA9691E7_ret & ~1u) - 0x020A5102u < 50u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A5100", 0x020A5126u, _pfA9691E7_ret);
                    var _pfA9691E7_tail = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pfA9691E7_ret);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _pfA9691E7_tail, _pfA9691E7_lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_pfA9691E7_ret & 1u) << 0x5), 0xff);
                return;
            L_020A5128:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A5120u, 3, true);
                ctx.R0 = (uint)0;
                {
                    // Inverting 0 gives 0xFFFFFFFF as the failure result.
                    var _v = ~ctx.R0;
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.R0 = _v;
                }
                uint _pfA9691E7_ret2;
                {
                    // Uses the same two-slot pop as the success path, and R4 gets its saved value
                    // back.
                    var addr = ctx.R13;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr);
                    _pfA9691E7_ret2 = NTRModern.ARM9.Memory.Read32(addr + 4);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = addr + 8;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pfA9691E7_ret2, (_pfA9691E7_ret2 & 1) != 0);
                if ((_pfA9691E7_ret2 & ~1u) != (_pfA9691E7_lr & ~1u))
                {
                    switch (_pfA9691E7_ret2 & ~1u)
                    {
                        case 0x020A5114u: goto L_020A5114;
                        case 0x020A5118u: goto L_020A5118;
                        case 0x020A5128u: goto L_020A5128;
                    }
                    if ((_pfA9691E7_ret2 & ~1u) - 0x020A5102u < 50u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A5100", 0x020A512Cu, _pfA9691E7_ret2);
                    var _pfA9691E7_tail = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pfA9691E7_ret2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _pfA9691E7_tail, _pfA9691E7_lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_pfA9691E7_ret2 & 1u) << 0x5), 0xff);
            }
            /// <summary>
            /// Calls FUN_020A40B0 with R0 and R1 as received, R2 = 0x08000010 and R3 pointing at a
            /// zeroed stack word. If R0 comes back nonzero, it takes the word at offset 4 of the
            /// address held in that stack word, adds 28, stores the result at the caller's R2 and
            /// returns 0. Otherwise it returns 0xFFFFFFFF and stores nothing.
            /// </summary>
            public static void FUN_020A5134(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020A5134u);
                var _pfA9691E7_lr = ctx.R14 & ~1u;
                // Only the two return labels after the call can be resumed.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A5144u)) goto L_020A5144;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A514Cu)) goto L_020A514C;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A5120u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A5140u, 2, true);

                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A5134u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A5134u);
                {
                    // Pushes R3, R4, R5 and R14 in ascending addresses, 16 bytes in all. The
                    // lowest slot, R3's, is then reused as the local that FUN_020A40B0 receives
                    // through R3.
                    var _ = ctx.R13;
                    var addr = _ - 16;
                    NTRModern.ARM9.Memory.Write32(addr, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(addr + 8, ctx.R5);
                    NTRModern.ARM9.Memory.Write32(addr + 12, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 4, true);
                    ctx.R13 = _ - 16;
                }
                {
                    // Adding 0 copies the output address into R5 and leaves C and V both false. N
                    // and Z are set by the next step.
                    var rn = ctx.R2;
                    var op2 = (uint)0;
                    var _v = rn + op2;
                    ctx.C = _v < rn;
                    ctx.V = ((int)((rn ^ _v) & (op2 ^ _v))) < 0;
                    ctx.R5 = _v;
                }
                {
                    // Sets R4 to 0 with Z true and N false. R4 then serves as the value that
                    // clears the slot and as the base of both return values.
                    var _v = (uint)0;
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.R4 = _v;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A5158u);
                ctx.R2 = 0x08000010;
                // R3 gets the address of the slot that the next line zeroes, so the callee
                // receives a pointer to it.
                ctx.R3 = ctx.R13;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A40B0u, true);
                ctx.R14 = 0x020A5145u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020A5144u);
                Funcs.FUN_020A40B0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A5144u)) return; goto L_020A5144; }
            L_020A5144:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A5140u, 2, true);
                {
                    // Only Z is updated here. A zero R0 from FUN_020A40B0 falls through to the
                    // failure return.
                    var rn = ctx.R0;
                    var op2 = (uint)0;
                    var _v = rn - op2;
                    ctx.Z = _v == 0;
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A514Cu, true);
                    goto L_020A514C;
                }
            L_020A5148:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A5140u, 2, true);
                uint _pfA9691E7_ret;
                {
                    // Subtracting 1 from R4 = 0 gives R0 = 0xFFFFFFFF, with N true, Z false, C
                    // false (0 >= 1 fails) and V false.
                    var rn = ctx.R4;
                    var op2 = (uint)1;
                    var _v = rn - op2;
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.C = rn >= op2;
                    ctx.V = ((int)((rn ^ op2) & (rn ^ _v))) < 0;
                    ctx.R0 = _v;
                }
                {
                    var addr = ctx.R13;
                    // The pop reloads R3 from the slot, so R3 comes back holding whatever the slot
                    // then contains rather than the caller's R3.
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr + 4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 8);
                    _pfA9691E7_ret = NTRModern.ARM9.Memory.Read32(addr + 12);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = addr + 16;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pfA9691E7_ret, (_pfA9691E7_ret & 1) != 0);
                if ((_pfA9691E7_ret & ~1u) != (_pfA9691E7_lr & ~1u))
                {
                    // The only in-method jump target is 0x020A514C. Other targets from 0x020A5136
                    // through 0x020A5136 + 37 = 0x020A515B raise JumpError.
                    if ((_pfA9691E7_ret & ~1u) == 0x020A514Cu) goto L_020A514C;
                    if ((_pfA9691E7_ret & ~1u) - 0x020A5136u < 38u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A5134", 0x020A514Au, _pfA9691E7_ret);
                    var _pfA9691E7_tail = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pfA9691E7_ret);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _pfA9691E7_tail, _pfA9691E7_lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_pfA9691E7_ret & 1u) << 0x5), 0xff);
                return;
            L_020A514C:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A5140u, 6, true);
                // Reads the slot at R13, which was zeroed before the call and whose address went
                // to FUN_020A40B0 in R3. It then loads the word at offset 4 of the address held
                // there and adds 28, so a loaded word of 0x02100000 gives 0x0210001C.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                ctx.R0 = ctx.R0 + 28u;
                // R5 still holds the caller's R2, so the derived value lands at the caller's
                // output address.
                NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                {
                    // Adding 0 to R4, which is still 0, returns 0 in R0 and leaves Z true.
                    var rn = ctx.R4;
                    var op2 = (uint)0;
                    var _v = rn + op2;
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.C = _v < rn;
                    ctx.V = ((int)((rn ^ _v) & (op2 ^ _v))) < 0;
                    ctx.R0 = _v;
                }
                uint _pfA9691E7_ret2;
                {
                    var addr = ctx.R13;
                    // Uses the same four-slot pop as the failure path, so R3 again comes back as
                    // the slot's contents.
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr + 4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 8);
                    _pfA9691E7_ret2 = NTRModern.ARM9.Memory.Read32(addr + 12);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = addr + 16;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pfA9691E7_ret2, (_pfA9691E7_ret2 & 1) != 0);
                if ((_pfA9691E7_ret2 & ~1u) != (_pfA9691E7_lr & ~1u))
                {
                    // The jump handling matches the failure path, and only the address given to
                    // JumpError differs.
                    if ((_pfA9691E7_ret2 & ~1u) == 0x020A514Cu) goto L_020A514C;
                    if ((_pfA9691E7_ret2 & ~1u) - 0x020A5136u < 38u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A5134", 0x020A5156u, _pfA9691E7_ret2);
                    var _pfA9691E7_tail = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pfA9691E7_ret2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _pfA9691E7_tail, _pfA9691E7_lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_pfA9691E7_ret2 & 1u) << 0x5), 0xff);
            }
        }
    }
}
