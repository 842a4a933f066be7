/*
 * Four ARM7 routines run in C# against a shared RecompContext. Each block adds its cost to
 * Scheduler.Cycles and services events once the count reaches Scheduler.NextEvent. FUN_037F84F4
 * links an entry into one of several halfword-linked lists and lowers a stored minimum list index.
 * FUN_037F843C loops forever: it steps a halfword index at offset 16 past 0xFFFF slots and calls a
 * function pointer taken from an 8-byte table at offset 192. Every outgoing call is bracketed by
 * PushActiveCall/PopActiveCall. Resume labels let a routine restart just after a call whose return
 * address TakePendingResume matches.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Jumps to the word stored at 0x037F8420. It returns when that target equals the caller's
        /// link address and loops when the target is 0x037F841C. Any other target outside this
        /// routine is entered through IndirectJump and then TailJump.
        /// </summary>
        public static void FUN_037F8418(RecompContext ctx) {
            Recomp.NoteEntry(0x037F8418);
            // Bit 0 only marks Thumb state, so it is cleared before comparing with jump targets.
            // The unmasked R14 still supplies the Thumb flag at the end.
            var savedLR = ctx.R14 & ~1u;
            // A resume at 0x037F841C skips the entry cycle charge and event check and starts at
            // the jump.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x037F841C)) {
                goto roost_CC0;
            }
            // Cycles are charged before the check, so the events for this block run only once the
            // running count has reached NextEvent.
            Scheduler.Cycles += 2L;
            Recomp.NoteBlock(ctx, 0x037F8418);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037F8418);
            }
            Scheduler.Cycles += 4L;
            roost_CC0: while (true) {
                Scheduler.Cycles += 4L;
                var _of = Loads.Word(0x037F8420);
                Scheduler.Cycles += CPUTiming.JumpCycles(_of, false);
                if ((_of & ~1u) != savedLR) {
                    if ((_of & ~1u) == 0x037F841C) continue;
                    // The subtraction is unsigned, so only targets 0x037F841A to 0x037F841F fall
                    // below 6. For example, 0x037F841E gives 4 and throws, while a lower address
                    // wraps to a huge value and goes on to the indirect jump.
                    if ((_of & ~1u) - 0x037F841A < 6) throw Recomp.JumpError("FUN_037F8418", 0x037F841C, _of);
                    // R14 is captured before IndirectJump so that TailJump gets both the link
                    // value at the jump and the return address saved on entry.
                    var rt_dt = ctx.R14;
                    Recomp.IndirectJump(ctx, _of);
                    Recomp.TailJump(ctx, rt_dt, savedLR);
                }
                break;
            }
            // Clears CPSR bit 5 (Thumb) and sets it from bit 0 of R14, so an odd return address
            // resumes in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }
        /// <summary>
        /// Calls FUN_03802264 only when the word reached through the pointer at literal 0x037F8438
        /// is non-zero, then returns through the link value pushed on entry.
        /// </summary>
        public static void FUN_037F8424(RecompContext ctx) {
            Recomp.NoteEntry(0x037F8424);
            var savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x037F8432)) {
                goto roost_104;
            }
            Scheduler.Cycles += 14L;
            Recomp.NoteBlock(ctx, 0x037F8424);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037F8424);
            }
            // Stores R3 at SP-8 and R14 at SP-4, the layout of a two-register push, then lowers SP
            // by 8.
            var hjs = ctx.R13;
            var hkj = hjs - 8;
            Memory.Write32(hkj, ctx.R3);
            Memory.Write32(hkj + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(hkj, 2);
            ctx.R13 = hjs - 8;
            ctx.R0 = Loads.Word(0x037F8438);
            // The literal gives an address; this second load reads the word stored there.
            ctx.R0 = Loads.Word(ctx.R0);
            var nvi = ctx.R0;
            var nyw = 0u;
            var nwk = nvi - nyw;
            // N, Z, C and V are set as a compare of R0 with 0 would set them; only Z decides
            // whether the call runs.
            ctx.N = nwk >> 31 != 0;
            ctx.Z = nwk == 0;
            ctx.C = nvi >= nyw;
            ctx.V = (nvi ^ nyw) >> 31 != 0 && (nvi ^ nwk) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += 4L;
            } else {
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                // 0x037F8433 is the return address 0x037F8432 with bit 0 set, marking a Thumb
                // return.
                ctx.R14 = 0x037F8433;
                Recomp.PushActiveCall(0x037F8432);
                FUN_03802264(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this routine cannot resume at 0x037F8432, it
                // returns at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F8432)) return;
            }
            uint wiz;
            roost_104: while (true) {
                Scheduler.Cycles += 10L;
                var fwv = ctx.R13;
                var fxo = fwv;
                // Two single-word pops follow. The first reads the saved R3 slot, and the second
                // overwrites R3 with the saved R14. R3 therefore ends up holding the return
                // address, and SP ends 8 bytes higher.
                ctx.R3 = Memory.Read32(fxo);
                ctx.R13 = fwv + 4;
                var fyo = ctx.R13;
                var fzo = fyo;
                ctx.R3 = Memory.Read32(fzo);
                ctx.R13 = fyo + 4;
                wiz = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(wiz, wiz % 2 != 0);
                if ((wiz & ~1u) != savedLR) {
                    if ((wiz & ~1u) == 0x037F8432) continue;
                    // The unsigned test covers 0x037F8426 through 0x037F8437, addresses inside
                    // this routine other than the resume point handled just above.
                    if ((wiz & ~1u) - 0x037F8426 < 18) throw Recomp.JumpError("FUN_037F8424", 0x037F8436, wiz);
                    var rt_ek = ctx.R14;
                    Recomp.IndirectJump(ctx, wiz);
                    Recomp.TailJump(ctx, rt_ek, savedLR);
                }
                break;
            }
            // Here the Thumb flag comes from bit 0 of the popped target, not from R14.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (wiz & 1) << 5, 0xFF);
        }
        /// <summary>
        /// Never returns on its own. After setup, every pass runs FUN_037FCD2C and FUN_037FBE0C,
        /// then either advances the index or dispatches a handler, and jumps back to 0x037F8464.
        /// </summary>
        public static void FUN_037F843C(RecompContext ctx) {
            Recomp.NoteEntry(0x037F843C);
            // Each resume address is the return address of one call below, and a match jumps to
            // the label right after that call. The prologue is skipped, so the following code
            // relies on R4 to R9 holding their setup values.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037F8464)) {
                    goto roost_1F4;
                }
                if (Recomp.TakePendingResume(0x037F8478)) {
                    goto roost_298;
                }
                if (Recomp.TakePendingResume(0x037F8488)) {
                    goto roost_2AC;
                }
                if (Recomp.TakePendingResume(0x037F8490)) {
                    goto roost_2C4;
                }
                if (Recomp.TakePendingResume(0x037F84B8)) {
                    goto roost_2D8;
                }
                if (Recomp.TakePendingResume(0x037F84BC)) {
                    goto roost_2E0;
                }
                if (Recomp.TakePendingResume(0x037F84C0)) {
                    goto roost_2E4;
                }
                if (Recomp.TakePendingResume(0x037F84C8)) {
                    goto roost_2EC;
                }
                if (Recomp.TakePendingResume(0x037F84E0)) {
                    goto roost_304;
                }
            }
            Scheduler.Cycles += 34L;
            Recomp.NoteBlock(ctx, 0x037F843C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037F843C);
            }
            // Saves R3 to R9 and R14 in ascending order from SP-32, as an eight-register push,
            // then lowers SP by 32.
            var rss = ctx.R13;
            var rts = rss - 32;
            Memory.Write32(rts, ctx.R3);
            Memory.Write32(rts + 4, ctx.R4);
            Memory.Write32(rts + 8, ctx.R5);
            Memory.Write32(rts + 12, ctx.R6);
            Memory.Write32(rts + 16, ctx.R7);
            Memory.Write32(rts + 20, ctx.R8);
            Memory.Write32(rts + 24, ctx.R9);
            Memory.Write32(rts + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rts, 8);
            ctx.R13 = rss - 32;
            // R8 holds the structure pointer read from 0x0380FFF4, and its halfwords at +16 and
            // +20 are zeroed. R9 keeps 0xFFFF for the comparisons below, R6 keeps the current SP
            // as a buffer pointer, and R5 is 0.
            ctx.R7 = 0x0380FFF4;
            ctx.R0 = 0;
            ctx.R8 = Loads.Word(ctx.R7);
            ctx.R4 = 0x01000010;
            Memory.Write16(ctx.R8 + 16, (ushort) ctx.R0);
            ctx.R9 = 0x0000FFFF;
            Memory.Write16(ctx.R8 + 20, (ushort) ctx.R0);
            ctx.R6 = ctx.R13;
            ctx.R5 = ctx.R0;
            // Loop head for both back-jumps as well as the fall-through from setup.
            roost_1F4: Scheduler.Cycles += 14L;
            Recomp.NoteBlock(ctx, 0x037F8464);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037F8464);
            }
            // The pointer at 0x0380FFF4 is re-read each pass. The word at its offset 776 is passed
            // with R1 = stack buffer and R2 = 0.
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R1 = ctx.R6;
            ctx.R0 = Loads.Word(ctx.R0 + 776);
            ctx.R2 = ctx.R5;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F8478;
            Recomp.PushActiveCall(0x037F8478);
            FUN_037FCD2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F8478)) return;
            roost_298: Scheduler.Cycles += 4L;
            var tht = ctx.R0;
            var ukv = 0u;
            var ull = tht - ukv;
            ctx.N = ull >> 31 != 0;
            ctx.Z = ull == 0;
            ctx.C = tht >= ukv;
            ctx.V = (tht ^ ukv) >> 31 != 0 && (tht ^ ull) >> 31 != 0;
            // A zero result skips FUN_037F8664; otherwise that function receives the stack buffer
            // in R0.
            if (ctx.Z) {
                Scheduler.Cycles += 4L;
            } else {
                Scheduler.Cycles += 4L;
                ctx.R0 = ctx.R6;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x037F8488;
                Recomp.PushActiveCall(0x037F8488);
                FUN_037F8664(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F8488)) return;
            }
            roost_2AC: Scheduler.Cycles += 4L;
            // R4 still holds 0x01000010 from setup, so FUN_037FBE0C gets the same argument every
            // pass.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F8490;
            Recomp.PushActiveCall(0x037F8490);
            FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F8490)) return;
            roost_2C4: Scheduler.Cycles += 16L;
            // Copies the halfword index at R8+16 to R8+18, then reads the halfword at R8 +
            // 2*index. For example, index 2 reads R8+4.
            ctx.R1 = Loads.Halfword(ctx.R8 + 16);
            Memory.Write16(ctx.R8 + 18, (ushort) ctx.R1);
            ctx.R1 <<= 1;
            ctx.R1 = Loads.Halfword(ctx.R8 + ctx.R1);
            var ynf = ctx.R1;
            var znf = ctx.R9;
            var znv = ynf - znf;
            ctx.N = (int) znv < 0;
            ctx.Z = znv == 0;
            ctx.C = ynf >= znf;
            ctx.V = (int) ((ynf ^ znf) & (ynf ^ znv)) < 0;
            // Any value other than 0xFFFF goes to dispatch. A 0xFFFF slot instead bumps the index
            // at +16 by one, runs FUN_037FBDD4 and restarts the loop.
            if (!ctx.Z) {
                Scheduler.Cycles += 4L;
                goto roost_2E0;
            }
            Scheduler.Cycles += 10L;
            // The index is reloaded because R1 now holds the slot value.
            ctx.R1 = Loads.Halfword(ctx.R8 + 16);
            ctx.R1++;
            Memory.Write16(ctx.R8 + 16, (ushort) ctx.R1);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F84B8;
            Recomp.PushActiveCall(0x037F84B8);
            FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F84B8)) return;
            roost_2D8: Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            goto roost_1F4;
            // On the dispatch path, FUN_037FBDD4 runs first, then the index saved at R8+18 is
            // passed to FUN_037F85AC.
            roost_2E0: Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F84C0;
            Recomp.PushActiveCall(0x037F84C0);
            FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F84C0)) return;
            roost_2E4: Scheduler.Cycles += 6L;
            ctx.R0 = Loads.Halfword(ctx.R8 + 18);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F84C8;
            Recomp.PushActiveCall(0x037F84C8);
            FUN_037F85AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F84C8)) return;
            roost_2EC: Scheduler.Cycles += 16L;
            // The result is stored at R8+20 and indexes 8-byte entries starting at R8+192. For
            // example, a result of 3 loads the word at R8+216.
            Memory.Write16(ctx.R8 + 20, (ushort) ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R8 + 20);
            ctx.R0 = ctx.R8 + (ctx.R0 << 3);
            ctx.R0 = Loads.Word(ctx.R0 + 192);
            ctx.R14 = 0x037F84E0;
            var gey = ctx.R0;
            // The target comes from memory, so LookupFunc resolves it at run time; its bit 0 is
            // passed to the jump timing as the Thumb flag.
            Scheduler.Cycles += CPUTiming.JumpCycles(gey, gey % 2 != 0);
            ctx.R14 = 0x037F84E0;
            Recomp.LookupFunc(gey)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F84E0)) return;
            roost_304: Scheduler.Cycles += 4L;
            // After the handler returns, R8+20 is reset to 0xFFFF before the next pass.
            Memory.Write16(ctx.R8 + 20, (ushort) ctx.R9);
            Scheduler.Cycles += 4L;
            goto roost_1F4;
        }
        /// <summary>
        /// Takes a list number in R0 and an entry number in R1. If the entry's flag halfword is
        /// zero, it marks the entry and appends it to that list, then calls FUN_037FBDD4 and
        /// possibly FUN_037FCCA0.
        /// </summary>
        public static void FUN_037F84F4(RecompContext ctx) {
            Recomp.NoteEntry(0x037F84F4);
            var savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037F8514)) {
                    goto roost_88;
                }
                if (Recomp.TakePendingResume(0x037F856C)) {
                    goto roost_334;
                }
                if (Recomp.TakePendingResume(0x037F8570)) {
                    goto roost_338;
                }
                if (Recomp.TakePendingResume(0x037F859C)) {
                    goto roost_354;
                }
            }
            Scheduler.Cycles += 22L;
            Recomp.NoteBlock(ctx, 0x037F84F4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037F84F4);
            }
            // Pushes R3 to R7 and R14 at SP-24; the pop loop at roost_354 reads them back.
            var hx1 = ctx.R13;
            var hy2 = hx1 - 24;
            Memory.Write32(hy2, ctx.R3);
            Memory.Write32(hy2 + 4, ctx.R4);
            Memory.Write32(hy2 + 8, ctx.R5);
            Memory.Write32(hy2 + 12, ctx.R6);
            Memory.Write32(hy2 + 16, ctx.R7);
            Memory.Write32(hy2 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(hy2, 6);
            ctx.R13 = hx1 - 24;
            // R4 is the base read through the pointer at 0x037F85A4, and R5 = R4+188 is where the
            // 8-byte entries start. R7 keeps the list number and R6 the entry number across the
            // calls. FUN_037FBE0C gets the word at literal 0x037F85A8.
            ctx.R2 = Loads.Word(0x037F85A4);
            ctx.R7 = ctx.R0;
            ctx.R4 = Loads.Word(ctx.R2);
            ctx.R0 = Loads.Word(0x037F85A8);
            ctx.R6 = ctx.R1;
            ctx.R5 = ctx.R4 + 188;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F8514;
            Recomp.PushActiveCall(0x037F8514);
            FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F8514)) return;
            roost_88: Scheduler.Cycles += 12L;
            // Entry R6 is at R5 + 8*R6: its halfword at +2 is the tested flag and its halfword at
            // +0 is the next link.
            ctx.R2 = ctx.R5 + (ctx.R6 << 3);
            ctx.R1 = Loads.Halfword(ctx.R2 + 2);
            ctx.R12 = ctx.R6 << 3;
            var ytm = ctx.R1;
            var ztm = 0u;
            var ztx = ytm - ztm;
            ctx.N = ztx >> 31 != 0;
            ctx.Z = ztx == 0;
            ctx.C = ytm >= ztm;
            ctx.V = (ytm ^ ztm) >> 31 != 0 && (ytm ^ ztx) >> 31 != 0;
            uint ayz, azz;
            int byz;
            // A non-zero flag means the entry is already linked, so the append is skipped.
            if (!ctx.Z) {
                Scheduler.Cycles += 4L;
            } else {
                Scheduler.Cycles += 38L;
                // Sets the flag to 1 and the link to 0x10000-1 = 0xFFFF, which ends the list at
                // this entry.
                ctx.R3 = 1;
                Memory.Write16(ctx.R2 + 2, (ushort) ctx.R3);
                ctx.R1 = 0x00010000 - ctx.R3;
                Memory.Write16(ctx.R5 + ctx.R12, (ushort) ctx.R1);
                // Reads the list's tail at R4+8+2*R7 and compares it with 0xFFFF. For example,
                // list 1 uses R4+10.
                ctx.R1 = ctx.R4 + (ctx.R7 << 1);
                ctx.R2 = Loads.Halfword(ctx.R1 + 8);
                ctx.R1 = 0x00010000 - ctx.R3;
                ayz = ctx.R2 - ctx.R1;
                ctx.Z = ayz == 0;
                ctx.R1 = ctx.R7 << 1;
                // Z is unchanged across these three steps, so exactly one path applies. An empty
                // list gets R6 as its head at R4+2*R7. Otherwise the old tail entry's link at
                // R4+188+8*tail is pointed at R6.
                if (ctx.Z) {
                    Memory.Write16(ctx.R4 + ctx.R1, (ushort) ctx.R6);
                }
                if (!ctx.Z) {
                    ctx.R1 = ctx.R4 + (ctx.R2 << 3);
                }
                if (!ctx.Z) {
                    Memory.Write16(ctx.R1 + 188, (ushort) ctx.R6);
                }
                ctx.R1 = ctx.R4 + (ctx.R7 << 1);
                // In every append the new entry becomes the tail.
                Memory.Write16(ctx.R1 + 8, (ushort) ctx.R6);
                // This is a signed compare: N != V means R7 is below the halfword at R4+16, which
                // is then lowered to R7. For example, R7 = 1 against a stored 2 gives -1 with N
                // set and V clear, so 1 is written.
                ctx.R1 = Loads.Halfword(ctx.R4 + 16);
                azz = ctx.R7;
                byz = (int) ctx.R1;
                var czz = (int) azz - byz;
                ctx.N = czz < 0;
                ctx.Z = czz == 0;
                ctx.C = azz >= byz;
                ctx.V = (int) ((azz ^ byz) & (azz ^ czz)) < 0;
                if (ctx.N != ctx.V) {
                    Memory.Write16(ctx.R4 + 16, (ushort) ctx.R7);
                }
            }
            roost_334: Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F8570;
            Recomp.PushActiveCall(0x037F8570);
            FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F8570)) return;
            roost_338: Scheduler.Cycles += 4L;
            // FUN_037FCCA0 runs only when R7 is not 3 and the halfword at R4+18 equals 3. It
            // receives the word at offset 776 of the structure behind 0x037F85A4, with R1 = R2 =
            // 0.
            var bzz = ctx.R7;
            var czv = 0x00000003u;
            var cdz = bzz - czv;
            ctx.N = cdz >> 31 != 0;
            ctx.Z = cdz == 0;
            ctx.C = bzz >= czv;
            ctx.V = (bzz ^ czv) >> 31 != 0 && (bzz ^ cdz) >> 31 != 0;
            uint dez, eaz, faz;
            if (ctx.Z) {
                Scheduler.Cycles += 4L;
            } else {
                Scheduler.Cycles += 8L;
                ctx.R0 = Loads.Halfword(ctx.R4 + 18);
                dez = ctx.R0;
                eaz = 0x00000003u;
                faz = dez - eaz;
                ctx.N = faz >> 31 != 0;
                ctx.Z = faz == 0;
                ctx.C = dez >= eaz;
                ctx.V = (dez ^ eaz) >> 31 != 0 && (dez ^ faz) >> 31 != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += 4L;
                } else {
                    Scheduler.Cycles += 18L;
                    ctx.R0 = Loads.Word(0x037F85A4);
                    ctx.R1 = 0;
                    ctx.R0 = Loads.Word(ctx.R0);
                    ctx.R2 = ctx.R1;
                    ctx.R0 = Loads.Word(ctx.R0 + 776);
                    Scheduler.Cycles += 4L;
                    ctx.R14 = 0x037F859C;
                    Recomp.PushActiveCall(0x037F859C);
                    FUN_037FCCA0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F859C)) return;
                }
            }
            uint iaz, jaz;
            // Pops R3 to R7 and R14. A target equal to the entry link returns, and 0x037F856C
            // re-runs the FUN_037FBDD4 call. 0x037F859C pops another frame, and any other target
            // leaves the loop.
            roost_354: do {
                Scheduler.Cycles += 6L;
                var gaz = ctx.R13;
                var haz = gaz;
                ctx.R3 = Memory.Read32(haz);
                ctx.R4 = Memory.Read32(haz + 4);
                ctx.R5 = Memory.Read32(haz + 8);
                ctx.R6 = Memory.Read32(haz + 12);
                ctx.R7 = Memory.Read32(haz + 16);
                ctx.R14 = Memory.Read32(haz + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(haz, 6);
                ctx.R13 = gaz + 24;
                jaz = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jaz, jaz % 2 != 0);
                if ((jaz & ~1u) == savedLR) goto roost_374;
                iaz = jaz & ~1u;
                if (iaz == 0x037F856C) goto roost_334;
            } while (iaz == 0x037F859C);
            // The unsigned test covers 0x037F84F6 through 0x037F85A3; a target in that range
            // throws.
            if ((jaz & ~1u) - 0x037F84F6 < 174) throw Recomp.JumpError("FUN_037F84F4", 0x037F85A0, jaz);
            var rt_haz = ctx.R14;
            Recomp.IndirectJump(ctx, jaz);
            Recomp.TailJump(ctx, rt_haz, savedLR);
            // The Thumb flag is restored from bit 0 of the popped R14.
            roost_374: ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
