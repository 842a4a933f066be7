/*
 * Four routines run ARM code against a RecompContext register set and emulated memory, charging
 * CPU cycles to Scheduler as they go. Each pushes callee-saved registers and the return address
 * into a frame below R13, runs its blocks, and calls other Funcs routines with R14 set to a return
 * address inside itself. It then pops the frame and returns through the popped address. Every call
 * site is also a resume point: with a pending resume the method jumps to the label after the
 * matching call, and during an unwind it returns unless TryResumeAt accepts that site.
 * FUN_0201FCC0 initialises fields of an object; FUN_0201FD00 and FUN_0201FD38 walk a chain by the
 * byte at offset 61; FUN_0201FD74 branches on the byte at offset 44.
 */
using System.Runtime.CompilerServices;
using NTRModern;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes an object address in R0, zeroes its bytes at offsets 45, 46 and 47 and its
            /// halfwords at 52 and 62, and stores 127 in bytes 64 and 65. It then calls
            /// FUN_0202268C and FUN_02022698, each with R0 pointing at offset 28 of the object.
            /// </summary>
            public static void FUN_0201FCC0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201FCC0u);
                // The caller's return address, with bit 0 cleared, is captured before the calls
                // below overwrite R14; the epilogue compares the popped address against it to
                // choose between a plain return and an indirect jump.
                uint __fn = ctx.R14 & ~1u;
                // A resume jumps past the prologue straight to the label after the matching call,
                // so the frame pushed on the first pass must still be on the stack for the
                // epilogue's pop of 16 bytes.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201FCD0u)) goto L_0201FCD0;
                    if (Recomp.TakePendingResume(0x0201FCDCu)) goto L_0201FCDC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FCC0u, 16, true) + CPUTiming.FetchCycles(0x0201FCE0u, 8, true);
                Recomp.NoteBlock(ctx, 0x0201FCC0u);
                // Pending scheduler events are serviced at block entry once the cycle count
                // reaches NextEvent, before any register or memory state changes.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FCC0u);
                // Pushes R3, R4, R5 and LR as four words from R13-16 upward, R3 at the lowest
                // address; the SequentialSaving amount is subtracted so the four stores are
                // charged as one sequential burst.
                uint old_sp_fcc0 = ctx.R13; uint __fncb = old_sp_fcc0 - 16;
                Write32(__fncb, ctx.R3);
                Write32(__fncb + 4, ctx.R4);
                Write32(__fncb + 8, ctx.R5);
                Write32(__fncb + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__fncb, 4, true);
                // R13 is lowered only after the stores, so the frame occupies the new R13 through
                // R13+15, exactly the words the epilogue reads back.
                ctx.R13 = old_sp_fcc0 - 16;
                // R5 keeps the object base for the whole method, while R0 serves as a scratch
                // pointer that is reloaded from R5 before each new offset.
                ctx.R5 = ctx.R0;
                ctx.R1 = 0;
                ctx.R0 += (uint)46;
                // The byte store truncates R1, so 0 is written here and in the next two stores at
                // offsets 45 and 47.
                Write8(ctx.R0, (byte)ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 += (uint)45;
                Write8(ctx.R0, (byte)ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 += (uint)47;
                Write8(ctx.R0, (byte)ctx.R1);
                ctx.R0 = ctx.R5;
                // R4 = 127 feeds the byte stores at offsets 64 and 65 and is used again after the
                // first call to build the 0x7F00 argument, so it must still hold 127 when
                // FUN_0202268C returns.
                ctx.R4 = 127;
                ctx.R0 += (uint)64;
                Write8(ctx.R0, (byte)ctx.R4);
                ctx.R0 = ctx.R5;
                ctx.R0 += (uint)65;
                Write8(ctx.R0, (byte)ctx.R4);
                ctx.R0 = ctx.R5;
                {
                    // Adds 28 to the base with ADD-style flags; for example base 0x02100000 gives
                    // R0 = 0x0210001C with N, Z, C and V all clear.
                    uint __rn = ctx.R0;
                    uint __rm = 28;
                    uint __result = __rn + __rm;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __rn;
                    ctx.V = ((__rn ^ __result) & (__rm ^ __result)) >> 31 != 0;
                    ctx.R0 = __result;
                }
                // These halfword stores go through R5 directly and still use R1 = 0, leaving R0 at
                // base+28 as the argument for the call.
                Write16(ctx.R5 + 52, (ushort)ctx.R1);
                Write16(ctx.R5 + 62, (ushort)ctx.R1);
                // R14 gets the return address 0x0201FCD1 (bit 0 set for Thumb), and PushActiveCall
                // records the same site that the label below and the TryResumeAt check use.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202268Cu, true); ctx.R14 = 0x0201FCD1u | (ctx.R14 & 1u); Recomp.PushActiveCall(0x0201FCD0u); Funcs.FUN_0202268C(ctx); Recomp.PopActiveCall();
                // If the callee began an unwind, this method returns at once unless this call site
                // is the resume target, in which case it falls through to the label and continues.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FCD0u)) return;
            L_0201FCD0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FCE0u, 6, true);
                // R5 now holds base+28 for the rest of the method; the caller's R5 is unaffected
                // because the epilogue restores it from the stack.
                ctx.R5 += (uint)28;
                {
                    // Flag-setting move of R5 into R0, but only V is updated here; N and Z come
                    // from the move into R2 and C from the shift.
                    uint __rn = ctx.R5;
                    uint __rm = 0;
                    uint __result = __rn + __rm;
                    ctx.V = ((__rn ^ __result) & (__rm ^ __result)) >> 31 != 0;
                    ctx.R0 = __result;
                }
                { uint __res = ctx.R4 << 8; ctx.C = (ctx.R4 & 0x01000000u) != 0; ctx.R1 = __res; }
                {
                    // R1 was just set to R4 << 8 (127 gives 0x7F00 = 32512), with C taken from bit
                    // 24 of R4, the last bit shifted out; setting R2 = 1 then sets N and Z.
                    uint __res = 1;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.R2 = __res;
                }
                // FUN_02022698 receives R0 = base+28, R1 = 0x7F00 and R2 = 1, with 0x0201FCDC as
                // its resume site.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02022698u, true); ctx.R14 = 0x0201FCDDu | (ctx.R14 & 1u); Recomp.PushActiveCall(0x0201FCDCu); Funcs.FUN_02022698(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FCDCu)) return;
            L_0201FCDC:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FCE0u, 1, true);
                // Pops the frame written by the prologue from the same four slots in the same
                // order, then raises R13 by 16 back to its value on entry.
                uint old_sp_fcf8 = ctx.R13;
                uint __fn_epi = old_sp_fcf8;
                ctx.R3 = Read32(__fn_epi);
                ctx.R4 = Read32(__fn_epi + 4);
                ctx.R5 = Read32(__fn_epi + 8);
                uint __lr = Read32(__fn_epi + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__fn_epi, 4, false);
                ctx.R13 = old_sp_fcf8 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(__lr, (__lr & 1) != 0);
                // Any popped address other than the entry return address is range-checked. (lr &
                // ~1) - 0x0201FCC2 is below 60 only for 0x0201FCC2 through 0x0201FCFD, and those
                // throw JumpError; lower addresses wrap to huge unsigned values and go on to
                // IndirectJump.
                if ((__lr & ~1u) != __fn)
                {
                    if ((__lr & ~1u) - 0x0201FCC2u < 60u) throw Recomp.JumpError("FUN_0201FCC0", 0x0201FCDCu, __lr);
                    // TailJump is handed R14 as it stood before IndirectJump ran, together with
                    // the entry return address.
                    uint __fnret = ctx.R14;
                    Recomp.IndirectJump(ctx, __lr);
                    Recomp.TailJump(ctx, __fnret, __fn);
                }
                // Sets CPSR bit 5 (Thumb) from bit 0 of the return address, so the return state
                // follows the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__lr & 1u) << 5), 255);
            }

            /// <summary>
            /// Takes R0 (kept in R5) and R1 (kept in R4). Starting from 0, it repeatedly calls
            /// FUN_0201AEF0 with R0 = R5 and R1 = the previous result. It stops at the first
            /// nonzero result whose byte at offset 61 is greater than R4's byte at offset 61, or
            /// when a call returns 0. FUN_0201AE7C then gets R0 = R5, R1 = the stopping address or
            /// 0, and R2 = R4. Finally R5 is stored at R4+4. Example: with R4's byte 5 and results
            /// carrying 3, 5, 8, the walk passes 3 and 5 and stops at 8.
            /// </summary>
            public static void FUN_0201FD00(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201FD00u);
                uint __fn = ctx.R14 & ~1u;
                // Of these five resume targets, three are call returns; the loop head 0x0201FD10
                // and the join 0x0201FD2A are not call sites but are also accepted as popped
                // return addresses in the epilogue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201FD0Cu)) goto L_0201FD0C;
                    if (Recomp.TakePendingResume(0x0201FD10u)) goto L_0201FD10;
                    if (Recomp.TakePendingResume(0x0201FD26u)) goto L_0201FD26;
                    if (Recomp.TakePendingResume(0x0201FD2Au)) goto L_0201FD2A;
                    if (Recomp.TakePendingResume(0x0201FD32u)) goto L_0201FD32;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD00u, 6, true);
                Recomp.NoteBlock(ctx, 0x0201FD00u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FD00u);
                uint old_sp_fd10 = ctx.R13; uint __fndb = old_sp_fd10 - 16;
                Write32(__fndb, ctx.R3);
                Write32(__fndb + 4, ctx.R4);
                Write32(__fndb + 8, ctx.R5);
                Write32(__fndb + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__fndb, 4, true);
                ctx.R13 = old_sp_fd10 - 16;
                // Both arguments are parked in R4 and R5 because R0 and R1 are rewritten by every
                // call.
                ctx.R4 = ctx.R1;
                ctx.R1 = 0;
                {
                    uint __rn = ctx.R0;
                    uint __rm = 0;
                    uint __result = __rn + __rm;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __rn;
                    ctx.V = ((__rn ^ __result) & (__rm ^ __result)) >> 31 != 0;
                    ctx.R5 = __result;
                }
                // The first FUN_0201AEF0 call starts the walk with R0 = R5 and R1 = 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEF0u, true); ctx.R14 = 0x0201FD0Du | (ctx.R14 & 1u); Recomp.PushActiveCall(0x0201FD0Cu); Funcs.FUN_0201AEF0(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FD0Cu)) return;
            L_0201FD0C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD00u, 2, true);
                {
                    // Z is set when the call returned 0. The result moves to R1 so it serves both
                    // as the current address inside the loop and, on exit, as the argument for
                    // FUN_0201AE7C.
                    uint __res = ctx.R0;
                    ctx.Z = __res == 0;
                    ctx.R1 = __res;
                }
                // A zero first result skips the loop and reaches the join with R1 = 0.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FD2Au, true); goto L_0201FD2A; }
            // Loop head; scheduler events are checked on every iteration, so a long walk still
            // lets pending events run.
            L_0201FD10:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD00u, 8, true);
                Recomp.NoteBlock(ctx, 0x0201FD10u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FD10u);
                ctx.R0 = ctx.R4;
                ctx.R0 += (uint)61;
                // R2 gets R4's byte at offset 61 and R0 the current address's byte at offset 61; C
                // is then set by the unsigned test R2 >= R0, as CMP would set it.
                ctx.R2 = Read8(ctx.R0);
                ctx.R0 = ctx.R1;
                ctx.R0 += (uint)61;
                ctx.R0 = Read8(ctx.R0);
                {
                    uint __rn = ctx.R2;
                    uint __rm = ctx.R0;
                    ctx.C = __rn >= __rm;
                }
                // Leaves the loop only when R4's byte is strictly smaller, keeping R1 as the
                // current address; equal bytes keep the walk going.
                if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FD2Au, true); goto L_0201FD2A; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD20u, 3, true);
                {
                    uint __rn = ctx.R5;
                    uint __rm = 0;
                    uint __result = __rn + __rm;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __rn;
                    ctx.V = ((__rn ^ __result) & (__rm ^ __result)) >> 31 != 0;
                    ctx.R0 = __result;
                }
                // Steps the walk: FUN_0201AEF0 gets R0 = R5 and R1 = the current address, and a
                // nonzero result repeats the loop.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEF0u, true); ctx.R14 = 0x0201FD27u | (ctx.R14 & 1u); Recomp.PushActiveCall(0x0201FD26u); Funcs.FUN_0201AEF0(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FD26u)) return;
            L_0201FD26:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD20u, 2, true);
                {
                    uint __res = ctx.R0;
                    ctx.Z = __res == 0;
                    ctx.R1 = __res;
                }
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FD10u, true); goto L_0201FD10; }
            // The join is reached three ways: empty start (R1 = 0), compare exit (R1 = stopping
            // address), or end of walk (R1 = 0).
            L_0201FD2A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD20u, 4, true);
                ctx.R0 = ctx.R5;
                {
                    uint __rn = ctx.R4;
                    uint __rm = 0;
                    uint __result = __rn + __rm;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __rn;
                    ctx.V = ((__rn ^ __result) & (__rm ^ __result)) >> 31 != 0;
                    ctx.R2 = __result;
                }
                // FUN_0201AE7C receives R0 = R5, R1 as set at the join, and R2 = R4.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AE7Cu, true); ctx.R14 = 0x0201FD33u | (ctx.R14 & 1u); Recomp.PushActiveCall(0x0201FD32u); Funcs.FUN_0201AE7C(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FD32u)) return;
            L_0201FD32:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FD20u, 2, true);
                // After that call, the word at R4+4 receives R5, the method's entry R0.
                Write32(ctx.R4 + 4, ctx.R5);
                uint old_sp_fd32 = ctx.R13;
                uint __fn_epi = old_sp_fd32;
                ctx.R3 = Read32(__fn_epi);
                ctx.R4 = Read32(__fn_epi + 4);
                ctx.R5 = Read32(__fn_epi + 8);
                uint __lr = Read32(__fn_epi + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__fn_epi, 4, false);
                ctx.R13 = old_sp_fd32 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(__lr, (__lr & 1) != 0);
                if ((__lr & ~1u) != __fn)
                {
                    // A popped address at the loop head or the join branches back into this
                    // method. Any other address from 0x0201FD02 to 0x0201FD35 (difference below
                    // 52) throws JumpError.
                    if ((__lr & ~1u) == 0x0201FD10u) goto L_0201FD10;
                    if ((__lr & ~1u) == 0x0201FD2Au) goto L_0201FD2A;
                    if ((__lr & ~1u) - 0x0201FD02u < 52u) throw Recomp.JumpError("FUN_0201FD00", 0x0201FD34u, __lr);
                    uint __fnret = ctx.R14;
                    Recomp.IndirectJump(ctx, __lr);
                    Recomp.TailJump(ctx, __fnret, __fn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__lr & 1u) << 5), 255);
            }

            /// <summary>
            /// Runs the same walk as FUN_0201FD00 with the roles changed. The fixed address
            /// 0x0211F014, kept in R4, is passed as R0 to every call, and the argument R0, kept in
            /// R5, supplies the byte at offset 61 used in the compare. The final FUN_0201AE7C call
            /// gets R0 = 0x0211F014, R1 = stopping address or 0, and R2 = R5; nothing is stored
            /// afterwards.
            /// </summary>
            public static void FUN_0201FD38(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201FD38u);
                uint __fn = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201FD46u)) goto L_0201FD46;
                    if (Recomp.TakePendingResume(0x0201FD4Au)) goto L_0201FD4A;
                    if (Recomp.TakePendingResume(0x0201FD60u)) goto L_0201FD60;
                    if (Recomp.TakePendingResume(0x0201FD64u)) goto L_0201FD64;
                    if (Recomp.TakePendingResume(0x0201FD6Cu)) goto L_0201FD6C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD20u, 4, true) + CPUTiming.FetchCycles(0x0201FD40u, 3, true);
                Recomp.NoteBlock(ctx, 0x0201FD38u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FD38u);
                uint old_sp_fd4a = ctx.R13; uint __fndc = old_sp_fd4a - 16;
                Write32(__fndc, ctx.R3);
                Write32(__fndc + 4, ctx.R4);
                Write32(__fndc + 8, ctx.R5);
                Write32(__fndc + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__fndc, 4, true);
                ctx.R13 = old_sp_fd4a - 16;
                // Loading the constant is charged as a word read at 0x0201FD70.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201FD70u);
                ctx.R4 = 0x0211F014u;
                ctx.R5 = ctx.R0;
                {
                    // The move of R4 into R0 updates only C and V; N and Z come from the following
                    // R1 = 0.
                    uint __rn = ctx.R4;
                    uint __rm = 0;
                    uint __result = __rn + __rm;
                    ctx.C = __result < __rn;
                    ctx.V = ((__rn ^ __result) & (__rm ^ __result)) >> 31 != 0;
                    ctx.R0 = __result;
                }
                {
                    uint __res = 0;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.R1 = __res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEF0u, true); ctx.R14 = 0x0201FD47u | (ctx.R14 & 1u); Recomp.PushActiveCall(0x0201FD46u); Funcs.FUN_0201AEF0(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FD46u)) return;
            L_0201FD46:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD40u, 2, true);
                {
                    uint __res = ctx.R0;
                    ctx.Z = __res == 0;
                    ctx.R1 = __res;
                }
                // A zero first result goes straight to the FUN_0201AE7C call with R1 = 0.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FD64u, true); goto L_0201FD64; }
            L_0201FD4A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD40u, 8, true);
                Recomp.NoteBlock(ctx, 0x0201FD4Au);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FD4Au);
                ctx.R0 = ctx.R5;
                ctx.R0 += (uint)61;
                // R2 is the argument's byte at offset 61 and R0 the current address's byte; the
                // walk continues while R2 >= R0 unsigned.
                ctx.R2 = Read8(ctx.R0);
                ctx.R0 = ctx.R1;
                ctx.R0 += (uint)61;
                ctx.R0 = Read8(ctx.R0);
                {
                    uint __rn = ctx.R2;
                    uint __rm = ctx.R0;
                    ctx.C = __rn >= __rm;
                }
                if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FD64u, true); goto L_0201FD64; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD40u, 3, true);
                {
                    uint __rn = ctx.R4;
                    uint __rm = 0;
                    uint __result = __rn + __rm;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __rn;
                    ctx.V = ((__rn ^ __result) & (__rm ^ __result)) >> 31 != 0;
                    ctx.R0 = __result;
                }
                // Steps the walk with the fixed address in R0 and the current address in R1.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEF0u, true); ctx.R14 = 0x0201FD61u | (ctx.R14 & 1u); Recomp.PushActiveCall(0x0201FD60u); Funcs.FUN_0201AEF0(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FD60u)) return;
            L_0201FD60:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD60u, 2, true);
                {
                    uint __res = ctx.R0;
                    ctx.Z = __res == 0;
                    ctx.R1 = __res;
                }
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FD4Au, true); goto L_0201FD4A; }
            L_0201FD64:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD60u, 4, true);
                // The constant is loaded into R0 again rather than copied from R4, and is charged
                // as another word read.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201FD70u);
                ctx.R0 = 0x0211F014u;
                {
                    uint __rn = ctx.R5;
                    uint __rm = 0;
                    uint __result = __rn + __rm;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __rn;
                    ctx.V = ((__rn ^ __result) & (__rm ^ __result)) >> 31 != 0;
                    ctx.R2 = __result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AE7Cu, true); ctx.R14 = 0x0201FD6Du | (ctx.R14 & 1u); Recomp.PushActiveCall(0x0201FD6Cu); Funcs.FUN_0201AE7C(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FD6Cu)) return;
            L_0201FD6C:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FD60u, 1, true);
                uint old_sp_fd6c = ctx.R13;
                uint __fn_epi = old_sp_fd6c;
                ctx.R3 = Read32(__fn_epi);
                ctx.R4 = Read32(__fn_epi + 4);
                ctx.R5 = Read32(__fn_epi + 8);
                uint __lr = Read32(__fn_epi + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__fn_epi, 4, false);
                ctx.R13 = old_sp_fd6c + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(__lr, (__lr & 1) != 0);
                if ((__lr & ~1u) != __fn)
                {
                    // Popped addresses at the loop head or the join re-enter the method; others
                    // from 0x0201FD3A to 0x0201FD73 (difference below 58) throw JumpError.
                    if ((__lr & ~1u) == 0x0201FD4Au) goto L_0201FD4A;
                    if ((__lr & ~1u) == 0x0201FD64u) goto L_0201FD64;
                    if ((__lr & ~1u) - 0x0201FD3Au < 58u) throw Recomp.JumpError("FUN_0201FD38", 0x0201FD6Cu, __lr);
                    uint __fnret = ctx.R14;
                    Recomp.IndirectJump(ctx, __lr);
                    Recomp.TailJump(ctx, __fnret, __fn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__lr & 1u) << 5), 255);
            }

            /// <summary>
            /// Takes an object address in R0 (kept in R4). When its byte at offset 44 equals 2,
            /// FUN_020054D0 is called first with R0 = the byte at offset 60 and R1 = 0xFFFFFD2D. On
            /// both paths FUN_02005474 is then called with that byte again, and FUN_0201FDF4 with
            /// the object address.
            /// </summary>
            public static void FUN_0201FD74(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201FD74u);
                uint __fn = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201FD8Cu)) goto L_0201FD8C;
                    if (Recomp.TakePendingResume(0x0201FD96u)) goto L_0201FD96;
                    if (Recomp.TakePendingResume(0x0201FD9Cu)) goto L_0201FD9C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD60u, 6, true);
                Recomp.NoteBlock(ctx, 0x0201FD74u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FD74u);
                // This smaller frame holds only R4 and LR: two sequential stores from R13-8.
                uint old_sp_fda7 = ctx.R13; uint __fnb4 = old_sp_fda7 - 8;
                Write32(__fnb4, ctx.R4);
                Write32(__fnb4 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__fnb4, 2, true);
                ctx.R13 = old_sp_fda7 - 8;
                ctx.R4 = ctx.R0;
                ctx.R0 += (uint)44;
                ctx.R0 = Read8(ctx.R0);
                {
                    // Subtracting 2 and testing only Z checks for exactly 2; for example a byte of
                    // 3 gives 1, leaves Z clear, and skips the FUN_020054D0 call.
                    uint __rn = ctx.R0;
                    uint __rm = 2;
                    uint __result = __rn - __rm;
                    ctx.Z = __result == 0;
                }
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FD8Cu, true); goto L_0201FD8C; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD80u, 6, true);
                ctx.R0 = ctx.R4;
                {
                    uint __rn = ctx.R0;
                    uint __rm = 60;
                    uint __result = __rn + __rm;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __rn;
                    ctx.V = ((__rn ^ __result) & (__rm ^ __result)) >> 31 != 0;
                    ctx.R0 = __result;
                }
                ctx.R0 = Read8(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201FDA0u);
                // The R1 constant is charged as a word read at 0x0201FDA0.
                ctx.R1 = 0xFFFFFD2Du;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020054D0u, true); ctx.R14 = 0x0201FD8Du | (ctx.R14 & 1u); Recomp.PushActiveCall(0x0201FD8Cu); Funcs.FUN_020054D0(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FD8Cu)) return;
            L_0201FD8C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD80u, 5, true);
                // Offset 60 is read again because the preceding call may have replaced R0; both
                // branches meet here.
                ctx.R0 = ctx.R4;
                {
                    uint __rn = ctx.R0;
                    uint __rm = 60;
                    uint __result = __rn + __rm;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __rn;
                    ctx.V = ((__rn ^ __result) & (__rm ^ __result)) >> 31 != 0;
                    ctx.R0 = __result;
                }
                ctx.R0 = Read8(ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005474u, true); ctx.R14 = 0x0201FD97u | (ctx.R14 & 1u); Recomp.PushActiveCall(0x0201FD96u); Funcs.FUN_02005474(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FD96u)) return;
            L_0201FD96:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FD80u, 3, true);
                {
                    uint __rn = ctx.R4;
                    uint __rm = 0;
                    uint __result = __rn + __rm;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __rn;
                    ctx.V = ((__rn ^ __result) & (__rm ^ __result)) >> 31 != 0;
                    ctx.R0 = __result;
                }
                // FUN_0201FDF4 receives the object address, taken from R4 with flags set.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FDF4u, true); ctx.R14 = 0x0201FD9Du | (ctx.R14 & 1u); Recomp.PushActiveCall(0x0201FD9Cu); Funcs.FUN_0201FDF4(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FD9Cu)) return;
            L_0201FD9C:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FD80u, 1, true);
                uint old_sp_fd9c = ctx.R13;
                uint __fn_epi = old_sp_fd9c;
                // Pops R4 and LR from the 8-byte frame, then R13 rises by 8.
                ctx.R4 = Read32(__fn_epi);
                uint __lr = Read32(__fn_epi + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__fn_epi, 2, false);
                ctx.R13 = old_sp_fd9c + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__lr, (__lr & 1) != 0);
                if ((__lr & ~1u) != __fn)
                {
                    // Only 0x0201FD8C is accepted as an internal target; other addresses from
                    // 0x0201FD76 to 0x0201FDA3 (difference below 46) throw JumpError.
                    if ((__lr & ~1u) == 0x0201FD8Cu) goto L_0201FD8C;
                    if ((__lr & ~1u) - 0x0201FD76u < 46u) throw Recomp.JumpError("FUN_0201FD74", 0x0201FD9Cu, __lr);
                    uint __fnret = ctx.R14;
                    Recomp.IndirectJump(ctx, __lr);
                    Recomp.TailJump(ctx, __fnret, __fn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__lr & 1u) << 5), 255);
            }
        }
    }
}
