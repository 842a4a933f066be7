/*
 * Emulates one routine of ARM9 code on the register and flag state held in a RecompContext, with
 * memory going through Memory and Loads and timing through Scheduler.Cycles and CPUTiming. A
 * halfword jump table read from emulated memory routes R0 to one of seven blocks, most of which
 * write fields of one object and call other routines in a fixed order. Each call is bracketed by
 * PushActiveCall and PopActiveCall with the label that follows it, so an unwind can resume there
 * through the pending-resume checks at the top. Every exit pops the saved registers and either
 * returns, dispatches to a local label or hands off through IndirectJump and TailJump.
 */
using LibRecomp;
using static NTRModern.ARM9.CP15;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using System.Runtime.CompilerServices;
using System;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Function at 0x0207dc68.
            /// </summary>
            public static void FUN_0207DC68(RecompContext ctx)
            {
                // Runs the routine entered at 34069608 on the emulated ARM state in ctx. R0 picks
                // one of seven paths (values 0 to 6). Any larger unsigned value, negative values
                // included, goes straight to the register restore and returns. Every path saves
                // R3–R7 and R14 on the emulated stack first and restores them on exit, so R3–R7
                // come back as they were.
                LibRecomp.ARM9.Recomp.NoteEntry(34069608u);
                // The caller's return address with bit 0 (the Thumb marker) cleared. Each exit
                // compares the popped return address against it to tell a plain return from a jump
                // elsewhere.
                uint _tail_link = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, control re-enters at the labelled block the unwinder
                // recorded instead of at the top. If none of these addresses matches, the routine
                // runs from the start as usual. A new label needs an entry here to be resumable.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Each address here is its label's name read as a number: 0x207dc72 is
                    // 34069618, the same value the exits compare against for L_0207dc72. Most
                    // entries are the address just after a call, which is also the value that call
                    // hands to PushActiveCall and TryResumeAt, so an unwind caught inside a callee
                    // can pick up at the next block.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dc72u)) goto L_0207dc72;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dc8cu)) goto L_0207dc8c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dc9cu)) goto L_0207dc9c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dca2u)) goto L_0207dca2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dca8u)) goto L_0207dca8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dcacu)) goto L_0207dcac;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dcb0u)) goto L_0207dcb0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dcbeu)) goto L_0207dcbe;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dcc0u)) goto L_0207dcc0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dcc4u)) goto L_0207dcc4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dcc8u)) goto L_0207dcc8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dcd8u)) goto L_0207dcd8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dce8u)) goto L_0207dce8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dceeu)) goto L_0207dcee;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dcf6u)) goto L_0207dcf6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dcfau)) goto L_0207dcfa;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dcfeu)) goto L_0207dcfe;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dd06u)) goto L_0207dd06;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dd08u)) goto L_0207dd08;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dd1au)) goto L_0207dd1a;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dd32u)) goto L_0207dd32;
                    // L_0207dd38 and L_0207dd60 are loop heads. Resuming at either one continues
                    // that loop with whatever index R4 or R5 holds at that moment, and with
                    // whatever R7 holds as the table pointer.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dd38u)) goto L_0207dd38;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dd48u)) goto L_0207dd48;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dd52u)) goto L_0207dd52;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dd60u)) goto L_0207dd60;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dd8cu)) goto L_0207dd8c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dd94u)) goto L_0207dd94;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dda2u)) goto L_0207dda2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dddau)) goto L_0207ddda;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207dde4u)) goto L_0207dde4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207ddf6u)) goto L_0207ddf6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207ddfeu)) goto L_0207ddfe;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207de02u)) goto L_0207de02;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207de16u)) goto L_0207de16;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207de36u)) goto L_0207de36;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207de3eu)) goto L_0207de3e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207de42u)) goto L_0207de42;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207de46u)) goto L_0207de46;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207de4eu)) goto L_0207de4e;
                }
                // Fetch cost is charged per 32-byte line. The first argument is always a multiple
                // of 32 (34069600 = 32 × 1064675), and the count is the number of instructions
                // fetched from that line. A block that crosses a line boundary gets two calls, as
                // at L_0207dcd8 (4 + 4).
                Scheduler.Cycles += CPUTiming.FetchCycles(34069600u, 4, true);
                // NoteBlock is told about the entry block with the same address given to
                // NoteEntry, after its fetch cost is charged and before any cost for the push.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34069608u);
                // Events are checked at entry and again at both loop heads (34069816 and
                // 34069856), so a due event waits at most one loop pass.
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34069608u);
                // Pushes R3–R7 and R14 as six words, and R13 drops by 24. Every restore below must
                // use the same slot order: R3 at the lowest address, R14 at +20.
                uint _ai_25828 = ctx.R13;
                // _ao_25828 is R13 minus 24. For R13 = 1000 the six words go to 976, 980, 984,
                // 988, 992 and 996, and R13 ends at 976.
                uint _ao_25828 = _ai_25828 - 24u;
                Memory.Write32(_ao_25828, ctx.R3);
                Memory.Write32(_ao_25828 + 4, ctx.R4);
                Memory.Write32(_ao_25828 + 8, ctx.R5);
                Memory.Write32(_ao_25828 + 12, ctx.R6);
                Memory.Write32(_ao_25828 + 16, ctx.R7);
                Memory.Write32(_ao_25828 + 20, ctx.R14);
                // Takes back the amount SequentialSaving returns for these six words at _ao_25828.
                // Every restore later takes back the amount for the same six words again, passing
                // false instead of true.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ao_25828, 6, true);
                // R13 changes once, after all six stores, because the stores address their slots
                // through the precomputed _ao_25828 rather than through R13.
                ctx.R13 = _ai_25828 - 24u;
                // ReadWordCycles charges a word read at 34070096, and R4 then receives the
                // constant 35276784 without any memory access. Every later literal follows the
                // same pattern: 34070100 with 35276912, 34070104 with 35250688, 34070108 with
                // 35277320 and 34070112 with 34536264.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34070096u);
                // Base of the object whose fields are written below. Offsets 0, 1, 40, 48, 60, 72,
                // 80, 100, 108 and 120 are all relative to it. It is reloaded from the literal at
                // 34070096 wherever R4 has been reused.
                ctx.R4 = 35276784u;
                uint _al_25830 = ctx.R0;
                uint _bl_25830 = 6u;
                // Unsigned compare with 6. The path below continues only when R0 <= 6 (carry clear
                // or zero). So 7 and above, and any negative value read as a large unsigned
                // number, take the early exit.
                uint _sub_25830 = _al_25830 - _bl_25830;
                ctx.N = ((int)_sub_25830) < 0;
                ctx.Z = _sub_25830 == 0;
                ctx.C = _al_25830 >= _bl_25830;
                ctx.V = (((_al_25830 ^ _bl_25830) & (_al_25830 ^ _sub_25830)) & 0x80000000u) != 0;
                // Worked cases: R0 = 6 gives C true and Z true, so the path goes on. R0 = 7 gives
                // C true and Z false, so it exits. R0 = 0xFFFFFFFF (−1) also gives C true and Z
                // false and exits.
                if (!ctx.C || ctx.Z)
                {
                    // The taken branch is charged at its target, 34069618 (0x207dc72). Leaving the
                    // if falls straight into L_0207dc72.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34069618u, true);
                }
                else
                {
                    // An out-of-range R0 pays one more fetch from the line at 34069600 plus a jump
                    // to 34070094, which is 0x207de4e, the shared exit. Nothing has been written
                    // to the object at this point, so that exit only restores the saved registers.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34069600u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34070094u, true);
                    goto L_0207de4e;
                }
            // Besides the fall-through from the compare, every exit dispatches here for a popped
            // 34069618. The restore does not write R0, so the lookup then uses whatever R0 holds,
            // and the compare with 6 is not repeated.
            L_0207dc72:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069600u, 6, true);
                // Jump-table lookup. Each entry is a halfword, so the index is doubled. For R0 = 3
                // the entry is read from 3 × 2 + 34069624 + 6 = 34069636.
                uint _al_25829 = ctx.R0;
                uint _bl_25829 = ctx.R0;
                uint _add_25829 = _al_25829 + _bl_25829;
                // Only V is updated by the doubling. N, Z and C still hold the results of the
                // compare with 6.
                ctx.V = (((_al_25829 ^ _add_25829) & (_bl_25829 ^ _add_25829)) & 0x80000000u) != 0;
                ctx.R0 = _add_25829;
                ctx.R0 = ctx.R0 + 34069624u;
                // The halfword comes from emulated memory through Loads.Halfword. Which of the
                // seven blocks a given R0 reaches is therefore decided by the table contents from
                // 34069630 onward, not by this code.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6);
                // Shifting left 16 and then arithmetic right 16 sign-extends the entry, so a table
                // offset may be negative relative to the base 34069632.
                ctx.R0 = ctx.R0 << 16;
                // Example: a stored 0xFFF0 becomes 0xFFFFFFF0 (−16) after the two shifts. It would
                // target 34069616, which is not an accepted block start, so it would throw.
                uint _as_25828 = (uint)((int)ctx.R0 >> 16);
                ctx.N = ((int)_as_25828) < 0;
                ctx.Z = _as_25828 == 0;
                // After the left shift the low 16 bits of R0 are zero, so bit 15 tested here is
                // never set and C ends false.
                ctx.C = (ctx.R0 & 32768u) != 0;
                ctx.R0 = _as_25828;
                // The target is 34069632 plus the offset, with bit 0 cleared. Only the seven block
                // starts tested below are accepted; for example, an offset of 12 lands on 34069644
                // (L_0207dc8c). Any other target throws SwitchError.
                Scheduler.Cycles += CPUTiming.JumpCycles(34069632u + ctx.R0, true);
                // _r39 is used only for matching; the SwitchError below reports the sum before bit
                // 0 is cleared. An odd offset such as 13 still lands on 34069644 because of the
                // mask.
                uint _r39 = (34069632u + ctx.R0) & 0xFFFFFFFEu;
                // The seven targets are grouped by range: up to 34069696, up to 34069768, and
                // above. Each test is an exact equality, so the order inside a group does not
                // change the result.
                if (_r39 <= 34069696u)
                {
                    if (_r39 == 34069644u) goto L_0207dc8c;
                    if (_r39 == 34069672u) goto L_0207dca8;
                    if (_r39 == 34069696u) goto L_0207dcc0;
                }
                else
                {
                    if (_r39 <= 34069768u)
                    {
                    if (_r39 == 34069750u) goto L_0207dcf6;
                    if (_r39 == 34069768u) goto L_0207dd08;
                    }
                    else
                    {
                    if (_r39 == 34069988u) goto L_0207dde4;
                    if (_r39 == 34070078u) goto L_0207de3e;
                    }
                }
                // 0x207dc7c (34069628) is four below the base 34069632 that the offsets are added
                // to, and it tags this jump in the error.
                throw LibRecomp.ARM9.Recomp.SwitchError("FUN_0207DC68", 0x207dc7cu, (34069632u + ctx.R0));
            L_0207dc8c:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069632u, 8, true);
                // Mode path at L_0207dc8c. It writes 70 to +120 and 49 to +72, then calls
                // FUN_02078AD8 with R0 = R1 = 0. It then passes the word at +40 to FUN_0207CF58
                // and stores 70 + 240 = 310 to +80. R4 and R5 still hold the base and 70 after the
                // calls because the code relies on callees keeping R4–R7.
                ctx.R5 = 70u;
                // The same R5 is written as 70 to +120 here and, after 240 is added, as 310 to
                // +80. The two fields therefore move together if the constant changes.
                Memory.Write32(ctx.R4 + 120, ctx.R5);
                ctx.R0 = 49u;
                Memory.Write32(ctx.R4 + 72, ctx.R0);
                ctx.R0 = 0u;
                // A flag-setting move of R0 onto itself: R0 stays 0, Z becomes true and N false.
                ctx.R0 = ctx.R0; ctx.N = ((int)ctx.R0) < 0; ctx.Z = (ctx.R0 == 0);
                ctx.R1 = ctx.R0;
                // Every call follows the same pattern. R14 gets the return address with bit 0 set
                // (34069660 | 1 = 34069661), and the even address is pushed as the active call. If
                // the callee is unwinding, TryResumeAt decides whether execution continues here.
                // If it refuses, this routine returns at once and leaves the unwind to its caller.
                Scheduler.Cycles += CPUTiming.JumpCycles(34048728u, true);
                ctx.R14 = 34069661u;
                // 34069660 is 0x207dc9c, the label just below. The same value goes to TryResumeAt
                // and appears in the resume list at the top, which ties this call site to
                // L_0207dc9c for resuming.
                LibRecomp.ARM9.Recomp.PushActiveCall(34069660u);
                    Funcs.FUN_02078AD8(ctx);
                // PopActiveCall runs as soon as the callee returns and before the unwinding check.
                // Each PushActiveCall here is therefore matched before the early return.
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069660u)) { return; } }
            L_0207dc9c:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069632u, 2, true);
                // The block starts at 34069660, two instructions before the line boundary at
                // 34069664, so its fetches are split 2 + 1.
                Scheduler.Cycles += CPUTiming.FetchCycles(34069664u, 1, true);
                // +40 is read after FUN_02078AD8 returns, so FUN_0207CF58 receives whatever is in
                // that field at that moment.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40);
                Scheduler.Cycles += CPUTiming.JumpCycles(34066264u, true);
                ctx.R14 = 34069667u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069666u);
                    Funcs.FUN_0207CF58(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069666u)) { return; } }
            L_0207dca2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34069664u, 3, true);
                uint _al_25624 = ctx.R5;
                uint _bl_25624 = 240u;
                uint _add_25624 = _al_25624 + _bl_25624;
                ctx.N = ((int)_add_25624) < 0; ctx.Z = (_add_25624 == 0);
                // C is the unsigned carry of the add, false for 70 + 240 = 310. N, Z and V are
                // likewise set from that sum.
                ctx.C = _add_25624 < _al_25624;
                ctx.V = (((_al_25624 ^ _add_25624) & (_bl_25624 ^ _add_25624)) & 0x80000000u) != 0;
                ctx.R5 = _add_25624;
                // Both stores through R4 must come before the restore, which replaces R4 with the
                // caller's saved value.
                Memory.Write32(ctx.R4 + 80, ctx.R5);
                // Restores the six words pushed at entry and raises R13 by 24. The popped R14 word
                // becomes the jump target rather than going back into R14.
                uint _ai_25624 = ctx.R13;
                // R13 must still point at the six words pushed on entry. Any other word left on
                // the stack here would be read back as R3–R7 and the return address.
                uint _ao_25624 = _ai_25624;
                ctx.R3 = Memory.Read32(_ao_25624);
                ctx.R4 = Memory.Read32(_ao_25624 + 4);
                ctx.R5 = Memory.Read32(_ao_25624 + 8);
                ctx.R6 = Memory.Read32(_ao_25624 + 12);
                ctx.R7 = Memory.Read32(_ao_25624 + 16);
                uint _lr25624 = Memory.Read32(_ao_25624 + 20);
                // The same six words are charged back through SequentialSaving as at entry, this
                // time with false as the flag.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ao_25624, 6, false);
                ctx.R13 = _ai_25624 + 24u;
                // JumpCycles is told whether bit 0 of the popped word is set, instead of the fixed
                // true used for the calls.
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr25624, (_lr25624 & 1) != 0);
                // A popped address other than the caller's link is dispatched locally if it
                // matches a block start in this routine.
                if ((_lr25624 & 0xFFFFFFFEu) != _tail_link)
                {
                // A local target runs with the frame already popped. R13 is 24 above its value on
                // the direct route into that label, and R3–R7 already hold the caller's values.
                uint _r145 = _lr25624 & 0xFFFFFFFEu;
                if (_r145 <= 34069816u)
                {
                // Fourteen addresses are dispatched in these groups. 34069618 reruns the
                // jump-table lookup, and the others are block starts. Labels not listed, such as
                // L_0207dc9c, are entered only by falling through, by a branch inside the routine
                // or by a resume.
                if (_r145 == 34069618u) goto L_0207dc72;
                if (_r145 == 34069644u) goto L_0207dc8c;
                if (_r145 == 34069672u) goto L_0207dca8;
                if (_r145 == 34069696u) goto L_0207dcc0;
                if (_r145 == 34069750u) goto L_0207dcf6;
                if (_r145 == 34069768u) goto L_0207dd08;
                if (_r145 == 34069816u) goto L_0207dd38;
                }
                else
                {
                if (_r145 <= 34069908u)
                {
                if (_r145 == 34069842u) goto L_0207dd52;
                if (_r145 == 34069856u) goto L_0207dd60;
                if (_r145 == 34069908u) goto L_0207dd94;
                }
                else
                {
                if (_r145 <= 34069988u)
                {
                if (_r145 == 34069922u) goto L_0207dda2;
                if (_r145 == 34069988u) goto L_0207dde4;
                }
                else
                {
                if (_r145 == 34070078u) goto L_0207de3e;
                if (_r145 == 34070094u) goto L_0207de4e;
                }
                }
                }
                // One unsigned compare covers both bounds, because addresses below 34069610 wrap
                // to huge values. Anything in 34069610..34070115 that is not a listed block start
                // throws JumpError. Addresses outside that range go through IndirectJump and then
                // TailJump with the current R14.
                if ((_lr25624 & 0xFFFFFFFEu) - 34069610u < 506u)
                {
                // 0x207dca6 tags this exit in the error, and each of the seven exits passes its
                // own tag.
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207DC68", 0x207dca6u, _lr25624);
                }
                // The restore does not write R14, so _tail_25624 is the R14 this block ran with,
                // not the popped word.
                uint _tail_25624 = ctx.R14;
                // IndirectJump gets the popped word, and TailJump gets that R14 plus the entry
                // link. After both return, execution continues to the CPSR update and return
                // below.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _lr25624); LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_25624, _tail_link);
                }
                // Bit 5 of CPSR (the Thumb state bit) is replaced by bit 0 of the return address;
                // all other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr25624 & 1u) << 5), 0xFF);
                // Reached both when the popped word matched the entry link and after IndirectJump
                // and TailJump. On either route the Thumb bit follows the popped word.
                return;
            // Mode path at L_0207dca8. It calls FUN_0207929C and FUN_020789B8 without setting R0
            // first, so through the jump table R0 then holds the offset that led here, 40 or 41.
            // It then clears the byte at +1, writes 26 to +72 and calls FUN_0207C528 with R0 = 1.
            L_0207dca8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069664u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34050716u, true);
                ctx.R14 = 34069677u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069676u);
                    Funcs.FUN_0207929C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069676u)) { return; } }
            L_0207dcac:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069664u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
                ctx.R14 = 34069681u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069680u);
                    Funcs.FUN_020789B8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069680u)) { return; } }
            L_0207dcb0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069664u, 7, true);
                ctx.R0 = 0u;
                // Only the byte at +1 is written. The neighbouring bytes, including +0 which the
                // path at L_0207dcc0 clears, are untouched.
                Memory.Write8(ctx.R4 + 1, (byte)ctx.R0);
                ctx.R0 = 26u;
                Memory.Write32(ctx.R4 + 72, ctx.R0);
                ctx.R0 = 1u;
                // The flag-setting move leaves R0 = 1 with N and Z false for the call.
                ctx.R0 = ctx.R0; ctx.N = ((int)ctx.R0) < 0; ctx.Z = (ctx.R0 == 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34063656u, true);
                ctx.R14 = 34069695u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069694u);
                    Funcs.FUN_0207C528(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069694u)) { return; } }
            L_0207dcbe:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34069664u, 1, true);
                // Same restore and exit logic as after L_0207dca2. Only the local names and the
                // JumpError tag 0x207dcbe differ.
                uint _ai_25619 = ctx.R13;
                uint _ao_25619 = _ai_25619;
                ctx.R3 = Memory.Read32(_ao_25619);
                ctx.R4 = Memory.Read32(_ao_25619 + 4);
                ctx.R5 = Memory.Read32(_ao_25619 + 8);
                ctx.R6 = Memory.Read32(_ao_25619 + 12);
                ctx.R7 = Memory.Read32(_ao_25619 + 16);
                uint _lr25619 = Memory.Read32(_ao_25619 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ao_25619, 6, false);
                ctx.R13 = _ai_25619 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr25619, (_lr25619 & 1) != 0);
                if ((_lr25619 & 0xFFFFFFFEu) != _tail_link)
                {
                uint _r171 = _lr25619 & 0xFFFFFFFEu;
                if (_r171 <= 34069816u)
                {
                if (_r171 == 34069618u) goto L_0207dc72;
                if (_r171 == 34069644u) goto L_0207dc8c;
                if (_r171 == 34069672u) goto L_0207dca8;
                if (_r171 == 34069696u) goto L_0207dcc0;
                if (_r171 == 34069750u) goto L_0207dcf6;
                if (_r171 == 34069768u) goto L_0207dd08;
                if (_r171 == 34069816u) goto L_0207dd38;
                }
                else
                {
                if (_r171 <= 34069908u)
                {
                if (_r171 == 34069842u) goto L_0207dd52;
                if (_r171 == 34069856u) goto L_0207dd60;
                if (_r171 == 34069908u) goto L_0207dd94;
                }
                else
                {
                if (_r171 <= 34069988u)
                {
                if (_r171 == 34069922u) goto L_0207dda2;
                if (_r171 == 34069988u) goto L_0207dde4;
                }
                else
                {
                if (_r171 == 34070078u) goto L_0207de3e;
                if (_r171 == 34070094u) goto L_0207de4e;
                }
                }
                }
                // Worked case: a popped 34069700 gives 90, under 506, and is not a listed start,
                // so it throws. The entry address 34069608 gives the wrapped value 4294967294 and
                // goes to IndirectJump instead.
                if ((_lr25619 & 0xFFFFFFFEu) - 34069610u < 506u)
                {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207DC68", 0x207dcbeu, _lr25619);
                }
                uint _tail_25619 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _lr25619); LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_25619, _tail_link);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr25619 & 1u) << 5), 0xFF);
                return;
            // Mode path at L_0207dcc0. After the same two calls it writes 42 to +72 and clears the
            // byte at +0. R6 = 0 then serves as the zero stored to +40, +100 and +60 after the
            // later calls, and 65 + 235 = 300 goes to +80.
            L_0207dcc0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069696u, 2, true);
                // Through the jump table R0 holds 64 or 65 here, the offset that led to 34069696,
                // because this path sets no argument before FUN_0207929C.
                Scheduler.Cycles += CPUTiming.JumpCycles(34050716u, true);
                ctx.R14 = 34069701u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069700u);
                    Funcs.FUN_0207929C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069700u)) { return; } }
            L_0207dcc4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069696u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
                ctx.R14 = 34069705u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069704u);
                    Funcs.FUN_020789B8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069704u)) { return; } }
            L_0207dcc8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069696u, 8, true);
                ctx.R0 = 42u;
                Memory.Write32(ctx.R4 + 72, ctx.R0);
                ctx.R6 = 0u;
                // Unlike the path at L_0207dc8c, this path calls FUN_02078AD8 with R0 = 1 and R1 =
                // 0.
                ctx.R0 = 1u;
                ctx.R1 = 0u; ctx.N = ((int)ctx.R1) < 0; ctx.Z = (ctx.R1 == 0);
                // Only the low byte of R6, which is 0, goes to +0. The byte at +1 is left alone on
                // this path.
                Memory.Write8(ctx.R4, (byte)ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(34048728u, true);
                ctx.R14 = 34069721u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069720u);
                    Funcs.FUN_02078AD8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069720u)) { return; } }
            L_0207dcd8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069696u, 4, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34069728u, 4, true);
                ctx.R5 = 65u;
                Memory.Write32(ctx.R4 + 120, ctx.R5);
                // +40 and +100 are cleared before FUN_0207CB40 runs, so that call finds both
                // fields at 0.
                Memory.Write32(ctx.R4 + 40, ctx.R6);
                Memory.Write32(ctx.R4 + 100, ctx.R6);
                ctx.R0 = 0u;
                // FUN_0207CB40 is called with R0 = R1 = 0, and the flags come from the move of 0
                // into R1.
                ctx.R1 = 0u; ctx.N = ((int)ctx.R1) < 0; ctx.Z = (ctx.R1 == 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34065216u, true);
                ctx.R14 = 34069737u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069736u);
                    Funcs.FUN_0207CB40(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069736u)) { return; } }
            L_0207dce8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069728u, 3, true);
                // Passes the word at +40, which this path has just set to 0 unless FUN_0207CB40
                // changed it.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40);
                Scheduler.Cycles += CPUTiming.JumpCycles(34064864u, true);
                ctx.R14 = 34069743u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069742u);
                    Funcs.FUN_0207C9E0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069742u)) { return; } }
            L_0207dcee:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34069728u, 4, true);
                uint _al_25618 = ctx.R5;
                uint _bl_25618 = 235u;
                uint _add_25618 = _al_25618 + _bl_25618;
                ctx.N = ((int)_add_25618) < 0; ctx.Z = (_add_25618 == 0);
                ctx.C = _add_25618 < _al_25618;
                ctx.V = (((_al_25618 ^ _add_25618) & (_bl_25618 ^ _add_25618)) & 0x80000000u) != 0;
                ctx.R5 = _add_25618;
                Memory.Write32(ctx.R4 + 80, ctx.R5);
                Memory.Write32(ctx.R4 + 60, ctx.R6);
                // Restore and exit as after L_0207dca2, and this copy tags errors with 0x207dcf4.
                // R4 is overwritten here, which is why the stores to +80 and +60 come just before
                // it.
                uint _ai_25618 = ctx.R13;
                uint _ao_25618 = _ai_25618;
                ctx.R3 = Memory.Read32(_ao_25618);
                ctx.R4 = Memory.Read32(_ao_25618 + 4);
                ctx.R5 = Memory.Read32(_ao_25618 + 8);
                ctx.R6 = Memory.Read32(_ao_25618 + 12);
                ctx.R7 = Memory.Read32(_ao_25618 + 16);
                uint _lr25618 = Memory.Read32(_ao_25618 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ao_25618, 6, false);
                ctx.R13 = _ai_25618 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr25618, (_lr25618 & 1) != 0);
                if ((_lr25618 & 0xFFFFFFFEu) != _tail_link)
                {
                uint _r197 = _lr25618 & 0xFFFFFFFEu;
                if (_r197 <= 34069816u)
                {
                if (_r197 == 34069618u) goto L_0207dc72;
                if (_r197 == 34069644u) goto L_0207dc8c;
                if (_r197 == 34069672u) goto L_0207dca8;
                if (_r197 == 34069696u) goto L_0207dcc0;
                if (_r197 == 34069750u) goto L_0207dcf6;
                if (_r197 == 34069768u) goto L_0207dd08;
                if (_r197 == 34069816u) goto L_0207dd38;
                }
                else
                {
                if (_r197 <= 34069908u)
                {
                if (_r197 == 34069842u) goto L_0207dd52;
                if (_r197 == 34069856u) goto L_0207dd60;
                if (_r197 == 34069908u) goto L_0207dd94;
                }
                else
                {
                if (_r197 <= 34069988u)
                {
                if (_r197 == 34069922u) goto L_0207dda2;
                if (_r197 == 34069988u) goto L_0207dde4;
                }
                else
                {
                if (_r197 == 34070078u) goto L_0207de3e;
                if (_r197 == 34070094u) goto L_0207de4e;
                }
                }
                }
                if ((_lr25618 & 0xFFFFFFFEu) - 34069610u < 506u)
                {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207DC68", 0x207dcf4u, _lr25618);
                }
                uint _tail_25618 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _lr25618); LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_25618, _tail_link);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr25618 & 1u) << 5), 0xFF);
                return;
            // Mode path at L_0207dcf6. It makes the two common calls, then calls FUN_0207D454 with
            // R0 = 9 and R1 = 0.
            L_0207dcf6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069728u, 2, true);
                // Through the jump table R0 holds 118 or 119 here, the offset that led to
                // 34069750, because no argument is set before FUN_0207929C.
                Scheduler.Cycles += CPUTiming.JumpCycles(34050716u, true);
                ctx.R14 = 34069755u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069754u);
                    Funcs.FUN_0207929C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069754u)) { return; } }
            L_0207dcfa:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069728u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
                ctx.R14 = 34069759u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069758u);
                    Funcs.FUN_020789B8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069758u)) { return; } }
            L_0207dcfe:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069728u, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34069760u, 3, true);
                // The two paths that call FUN_0207D454 differ only in R0: 9 here and 10 at
                // L_0207de46.
                ctx.R0 = 9u;
                ctx.R1 = 0u; ctx.N = ((int)ctx.R1) < 0; ctx.Z = (ctx.R1 == 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34067540u, true);
                ctx.R14 = 34069767u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069766u);
                    Funcs.FUN_0207D454(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069766u)) { return; } }
            L_0207dd06:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34069760u, 1, true);
                // Restore and exit as after L_0207dca2, with JumpError tag 0x207dd06. This path
                // writes no field of the object directly.
                uint _ai_25846 = ctx.R13;
                uint _ao_25846 = _ai_25846;
                ctx.R3 = Memory.Read32(_ao_25846);
                ctx.R4 = Memory.Read32(_ao_25846 + 4);
                ctx.R5 = Memory.Read32(_ao_25846 + 8);
                ctx.R6 = Memory.Read32(_ao_25846 + 12);
                ctx.R7 = Memory.Read32(_ao_25846 + 16);
                uint _lr25846 = Memory.Read32(_ao_25846 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ao_25846, 6, false);
                ctx.R13 = _ai_25846 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr25846, (_lr25846 & 1) != 0);
                if ((_lr25846 & 0xFFFFFFFEu) != _tail_link)
                {
                uint _r249 = _lr25846 & 0xFFFFFFFEu;
                if (_r249 <= 34069816u)
                {
                if (_r249 == 34069618u) goto L_0207dc72;
                if (_r249 == 34069644u) goto L_0207dc8c;
                if (_r249 == 34069672u) goto L_0207dca8;
                if (_r249 == 34069696u) goto L_0207dcc0;
                if (_r249 == 34069750u) goto L_0207dcf6;
                if (_r249 == 34069768u) goto L_0207dd08;
                if (_r249 == 34069816u) goto L_0207dd38;
                }
                else
                {
                if (_r249 <= 34069908u)
                {
                if (_r249 == 34069842u) goto L_0207dd52;
                if (_r249 == 34069856u) goto L_0207dd60;
                if (_r249 == 34069908u) goto L_0207dd94;
                }
                else
                {
                if (_r249 <= 34069988u)
                {
                if (_r249 == 34069922u) goto L_0207dda2;
                if (_r249 == 34069988u) goto L_0207dde4;
                }
                else
                {
                if (_r249 == 34070078u) goto L_0207de3e;
                if (_r249 == 34070094u) goto L_0207de4e;
                }
                }
                }
                if ((_lr25846 & 0xFFFFFFFEu) - 34069610u < 506u)
                {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207DC68", 0x207dd06u, _lr25846);
                }
                uint _tail_25846 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _lr25846); LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_25846, _tail_link);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr25846 & 1u) << 5), 0xFF);
                return;
            // Mode path at L_0207dd08. It writes 37 to +120 and 14 to +72. R5 = 0 becomes the slot
            // counter for the table rebuild below.
            L_0207dd08:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069760u, 9, true);
                // R6 = 37 must survive FUN_02078AD8, since the next block adds 245 to it to form
                // the third argument of FUN_0206BF14.
                ctx.R6 = 37u;
                Memory.Write32(ctx.R4 + 120, ctx.R6);
                ctx.R0 = 14u;
                Memory.Write32(ctx.R4 + 72, ctx.R0);
                ctx.R0 = 0u;
                ctx.R1 = 0u;
                // R5 = 0 also has to survive the call, because the next block writes it to +128.
                ctx.R5 = 0u; ctx.N = ((int)ctx.R5) < 0; ctx.Z = (ctx.R5 == 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34048728u, true);
                ctx.R14 = 34069787u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069786u);
                    Funcs.FUN_02078AD8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069786u)) { return; } }
            L_0207dd1a:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069760u, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34069792u, 9, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34070100u);
                // 35276912 is the base 35276784 + 128, that is, the field at +128 of the same
                // object. It holds the count of filled slots and is cleared here before the table
                // is rebuilt.
                ctx.R0 = 35276912u;
                // 37 + 245 = 282, passed in R2.
                ctx.R6 = ctx.R6 + 245u;
                // The count is written through the absolute address in R0, not through R4, though
                // both point into the same object.
                Memory.Write32(ctx.R0, ctx.R5);
                ctx.R0 = 3u;
                // +108 = 3 is read back twice after the loops to choose the record that gets 10 at
                // +20 and the record passed to FUN_0206A638.
                Memory.Write32(ctx.R4 + 108, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34070104u);
                ctx.R0 = 35250688u;
                ctx.R1 = 1u;
                // R0 is replaced by the word at 35250688, the list pointer that the end of this
                // path reads again.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // R2 copies R6 only after the add of 245, so these two lines must stay in this
                // order.
                ctx.R2 = ctx.R6;
                // The record offset 144 equals 3 × 48, which is record index 3. This matches the 3
                // just stored to +108, and the later lines read +108 back to address the same
                // 48-byte record.
                uint _al_25625 = ctx.R0;
                uint _bl_25625 = 144u;
                uint _add_25625 = _al_25625 + _bl_25625;
                ctx.N = ((int)_add_25625) < 0; ctx.Z = (_add_25625 == 0);
                ctx.C = _add_25625 < _al_25625;
                ctx.V = (((_al_25625 ^ _add_25625) & (_bl_25625 ^ _add_25625)) & 0x80000000u) != 0;
                ctx.R0 = _add_25625;
                Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
                ctx.R14 = 34069811u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069810u);
                    Funcs.FUN_0206BF14(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069810u)) { return; } }
            // From here R4 is a loop index from 0 to 4, not the object base. R6 keeps the pointer
            // returned by FUN_0206BF14, and R7 points at the five-slot table with a 16-byte
            // stride.
            L_0207dd32:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069792u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34070108u);
                ctx.R7 = 35277320u;
                ctx.R6 = ctx.R0;
                ctx.R4 = 0u;
            // First pass. Each slot's first word is set to 0xFFFFFFFF to mark it empty. The
            // indices for which FUN_020C9EE4(14, i) returns 1 are then packed from slot 0 upward.
            // Because R5 never exceeds R4, a write only lands on a slot already visited. For
            // example, if only 1 and 3 qualify, the slots end as 1, 3, empty, empty, empty and the
            // count is 2.
            L_0207dd38:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069792u, 4, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34069824u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34069816u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34069816u);
                ctx.R0 = 0u;
                // Slot address = R7 + i × 16. For i = 2 that is 35277320 + 32 = 35277352. Only the
                // first word of each 16-byte slot is ever touched.
                ctx.R1 = ctx.R4 << 4;
                ctx.R0 = ~ctx.R0;
                Memory.Write32(ctx.R7 + ctx.R1, ctx.R0);
                ctx.R0 = 14u;
                uint _al_25626 = ctx.R4;
                uint _bl_25626 = 0u;
                uint _add_25626 = _al_25626 + _bl_25626;
                ctx.N = ((int)_add_25626) < 0; ctx.Z = (_add_25626 == 0);
                ctx.C = _add_25626 < _al_25626;
                ctx.V = (((_al_25626 ^ _add_25626) & (_bl_25626 ^ _add_25626)) & 0x80000000u) != 0;
                // The add of 0 copies the loop index into R1 as the second argument to
                // FUN_020C9EE4 and sets the flags from it.
                ctx.R1 = _add_25626;
                Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
                ctx.R14 = 34069833u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069832u);
                    Funcs.FUN_020C9EE4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069832u)) { return; } }
            L_0207dd48:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069824u, 2, true);
                // Only a result of exactly 1 counts; any other value leaves the index out.
                uint _sub_25849 = ctx.R0 - 1u;
                ctx.Z = _sub_25849 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34069842u, true);
                    goto L_0207dd52;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34069824u, 3, true);
                // Worked case: with R4 = R5 = 0 and a result of 1, slot 0 changes from 0xFFFFFFFF
                // to 0 and R5 becomes 1. R4 must survive the call for this store to use the right
                // index.
                ctx.R0 = ctx.R5 << 4;
                Memory.Write32(ctx.R7 + ctx.R0, ctx.R4);
                ctx.R5 = ctx.R5 + 1u;
            L_0207dd52:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069824u, 3, true);
                ctx.R4 = ctx.R4 + 1u;
                // Signed less-than via N != V: the loop runs while R4 < 5.
                uint _sub_25850 = ctx.R4 - 5u;
                ctx.N = ((int)_sub_25850) < 0;
                // V stays false for indices this small, so the test reduces to whether R4 − 5 is
                // negative. After the increment, R4 = 4 loops again and R4 = 5 falls through.
                ctx.V = (((ctx.R4 ^ 5u) & (ctx.R4 ^ _sub_25850)) & 0x80000000u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34069816u, true);
                    goto L_0207dd38;
                }
                // R7 is reloaded with the same table address. The count in R5 is stored to +128,
                // and R5 restarts at 0 for the second pass.
                Scheduler.Cycles += CPUTiming.FetchCycles(34069824u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34070100u);
                ctx.R0 = 35276912u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34070108u);
                ctx.R7 = 35277320u;
                // The count stored here is between 0 and 5, one for each index for which
                // FUN_020C9EE4 returned 1.
                Memory.Write32(ctx.R0, ctx.R5);
                ctx.R5 = 0u;
            // Second pass over the five slots. Slot i controls the 48-byte record at R6 + i × 96,
            // which is every other record (i = 2 gives offset 192). An empty slot sets +16 and +64
            // of that record to 1. A filled slot stores a word from the table at 34536264, indexed
            // by the slot value, and clears +16, +64 and +80. It also keeps the low 16 bits of
            // FUN_020C9EE4(15, value) at +84.
            L_0207dd60:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069856u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34069856u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34069856u);
                ctx.R1 = ctx.R5 << 4;
                ctx.R2 = 0u;
                // R0 is the slot's first word: either an index packed by the first pass or the
                // empty marker.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R1);
                // ~0 rebuilds the marker written in the first pass. Only that exact value counts
                // as empty, and a packed index from 0 to 4 never equals it.
                ctx.R2 = ~ctx.R2;
                uint _sub_25631 = ctx.R0 - ctx.R2;
                ctx.Z = _sub_25631 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34069908u, true);
                    goto L_0207dd94;
                }
                // A filled slot pays 10 fetches in the line at 34069856 and 6 in the next line.
                // This covers the straight run up to the call to FUN_020C9EE4.
                Scheduler.Cycles += CPUTiming.FetchCycles(34069856u, 10, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34069888u, 6, true);
                ctx.R3 = ctx.R5 << 1;
                // R2 = 2i × 48. For i = 4 that is 384, the last record this pass touches.
                ctx.R2 = 48u;
                uint _al_25632 = ctx.R3;
                uint _mul_25632 = _al_25632 * ctx.R2;
                ctx.R2 = _mul_25632;
                uint _al_25633 = ctx.R6;
                uint _bl_25633 = ctx.R2;
                uint _add_25633 = _al_25633 + _bl_25633;
                ctx.V = (((_al_25633 ^ _add_25633) & (_bl_25633 ^ _add_25633)) & 0x80000000u) != 0;
                ctx.R4 = _add_25633;
                // A slot value of 3 reads the word at 34536264 + 3 × 4 = 34536276.
                ctx.R2 = ctx.R0 << 2;
                // C takes bit 30 of the slot value, the last bit pushed out by the shift by 2.
                ctx.C = (ctx.R0 & 0x40000000u) != 0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34070112u);
                ctx.R0 = 34536264u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);
                // The looked-up word goes to +12 of the record.
                Memory.Write32(ctx.R4 + 12, ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R4 + 16, ctx.R0);
                Memory.Write32(ctx.R4 + 64, ctx.R0);
                // +80 is cleared only for filled slots. The empty-slot branch below leaves it as
                // it was.
                Memory.Write32(ctx.R4 + 80, ctx.R0);
                // R1 still holds i × 16, so this rereads the same slot's value as the call
                // argument.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R1);
                // FUN_020C9EE4 is called again, now with 15 instead of 14 and with the slot value
                // in R1 rather than the loop index.
                ctx.R0 = 15u;
                ctx.R0 = ctx.R0; ctx.N = ((int)ctx.R0) < 0; ctx.Z = (ctx.R0 == 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
                ctx.R14 = 34069901u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069900u);
                    Funcs.FUN_020C9EE4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069900u)) { return; } }
            L_0207dd8c:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069888u, 4, true);
                // Shifting left and then logically right by 16 zero-extends the low halfword of
                // the result.
                ctx.R0 = ctx.R0 << 16;
                // Example: a result of 0x12345 keeps 0x2345.
                ctx.R0 = ctx.R0 >> 16;
                // R4 must still hold the record pointer after FUN_020C9EE4 for this store to land
                // at +84 of the same record.
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34069922u, true);
                // Skips the empty-slot block.
                goto L_0207dda2;
            L_0207dd94:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069888u, 6, true);
                // The block at 34069908 has six halfwords left in the line at 34069888 and one
                // more in the next line, hence 6 + 1.
                Scheduler.Cycles += CPUTiming.FetchCycles(34069920u, 1, true);
                // R1 recomputes the record address as R6 + 2i × 48, since R4 is not set on this
                // branch.
                ctx.R1 = ctx.R5 << 1;
                ctx.R0 = 48u;
                uint _al_25634 = ctx.R1;
                uint _mul_25634 = _al_25634 * ctx.R0;
                ctx.R0 = _mul_25634;
                ctx.R1 = ctx.R6 + ctx.R0;
                ctx.R0 = 1u;
                Memory.Write32(ctx.R1 + 16, ctx.R0);
                Memory.Write32(ctx.R1 + 64, ctx.R0);
            L_0207dda2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069920u, 3, true);
                // Same signed R5 < 5 test as the first loop. After slot 4, R5 becomes 5 and
                // control falls through.
                ctx.R5 = ctx.R5 + 1u;
                uint _sub_25852 = ctx.R5 - 5u;
                ctx.N = ((int)_sub_25852) < 0;
                ctx.V = (((ctx.R5 ^ 5u) & (ctx.R5 ^ _sub_25852)) & 0x80000000u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34069856u, true);
                    goto L_0207dd60;
                }
                // R4 was reused as the record pointer, so the object base is reloaded before its
                // fields are read.
                Scheduler.Cycles += CPUTiming.FetchCycles(34069920u, 12, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34069952u, 13, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34070096u);
                ctx.R4 = 35276784u;
                // R0 = 1 is held for the store at +32 below.
                ctx.R0 = 1u;
                // Marks the odd record after the one chosen by the word at +48, at index 2 × n +
                // 1. For n = 2 this writes 1 at R6 + 5 × 48 + 32 = R6 + 272.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48);
                ctx.R1 = ctx.R1 << 1;
                ctx.R2 = ctx.R1 + 1u;
                ctx.R1 = 48u;
                ctx.R3 = ctx.R2;
                uint _al_25635 = ctx.R1;
                uint _mul_25635 = _al_25635 * ctx.R3;
                ctx.R3 = _mul_25635;
                ctx.R2 = ctx.R6 + ctx.R3;
                Memory.Write32(ctx.R2 + 32, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34070104u);
                // The record list is reached through the word at 35250688. Record [+108] × 48 gets
                // 10 at +20 and is then passed, with R1 = 1, to FUN_0206A638.
                ctx.R2 = 35250688u;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108);
                // R6 is replaced by the list pointer. The record base returned by FUN_0206BF14 is
                // not needed after the +32 store.
                ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                // R5 = 48 × [+108], with 48 still in R1. For +108 = 3 this is 144, the same offset
                // passed to FUN_0206BF14 earlier.
                ctx.R5 = ctx.R3;
                uint _al_25636 = ctx.R1;
                uint _mul_25636 = _al_25636 * ctx.R5;
                ctx.R5 = _mul_25636;
                ctx.R0 = 10u;
                ctx.R3 = ctx.R6 + ctx.R5;
                Memory.Write32(ctx.R3 + 20, ctx.R0);
                // +108 and the list pointer are read again after the store at +20. The argument
                // therefore names the same record as long as that store changes neither word.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                uint _al_25637 = ctx.R0;
                uint _mul_25637 = _al_25637 * ctx.R1;
                ctx.R1 = _mul_25637;
                uint _al_25638 = ctx.R2;
                uint _bl_25638 = ctx.R1;
                uint _add_25638 = _al_25638 + _bl_25638;
                ctx.C = _add_25638 < _al_25638;
                ctx.V = (((_al_25638 ^ _add_25638) & (_bl_25638 ^ _add_25638)) & 0x80000000u) != 0;
                ctx.R0 = _add_25638;
                ctx.R1 = 1u;
                ctx.N = ((int)ctx.R1) < 0; ctx.Z = (ctx.R1 == 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 34069979u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34069978u);
                    Funcs.FUN_0206A638(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34069978u)) { return; } }
            L_0207ddda:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34069952u, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34069984u, 2, true);
                // Finishes the path with 101 at +80 and 0 at +60 before restoring.
                ctx.R0 = 101u;
                Memory.Write32(ctx.R4 + 80, ctx.R0);
                ctx.R0 = 0u; ctx.N = ((int)ctx.R0) < 0; ctx.Z = (ctx.R0 == 0);
                Memory.Write32(ctx.R4 + 60, ctx.R0);
                // Restore and exit as after L_0207dca2, with JumpError tag 0x207dde2. The stores
                // to +80 and +60 have to precede it because it overwrites R4.
                uint _ai_25642 = ctx.R13;
                uint _ao_25642 = _ai_25642;
                ctx.R3 = Memory.Read32(_ao_25642);
                ctx.R4 = Memory.Read32(_ao_25642 + 4);
                ctx.R5 = Memory.Read32(_ao_25642 + 8);
                ctx.R6 = Memory.Read32(_ao_25642 + 12);
                ctx.R7 = Memory.Read32(_ao_25642 + 16);
                uint _lr25642 = Memory.Read32(_ao_25642 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ao_25642, 6, false);
                ctx.R13 = _ai_25642 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr25642, (_lr25642 & 1) != 0);
                if ((_lr25642 & 0xFFFFFFFEu) != _tail_link)
                {
                uint _r273 = _lr25642 & 0xFFFFFFFEu;
                if (_r273 <= 34069816u)
                {
                if (_r273 == 34069618u) goto L_0207dc72;
                if (_r273 == 34069644u) goto L_0207dc8c;
                if (_r273 == 34069672u) goto L_0207dca8;
                if (_r273 == 34069696u) goto L_0207dcc0;
                if (_r273 == 34069750u) goto L_0207dcf6;
                if (_r273 == 34069768u) goto L_0207dd08;
                if (_r273 == 34069816u) goto L_0207dd38;
                }
                else
                {
                if (_r273 <= 34069908u)
                {
                if (_r273 == 34069842u) goto L_0207dd52;
                if (_r273 == 34069856u) goto L_0207dd60;
                if (_r273 == 34069908u) goto L_0207dd94;
                }
                else
                {
                if (_r273 <= 34069988u)
                {
                if (_r273 == 34069922u) goto L_0207dda2;
                if (_r273 == 34069988u) goto L_0207dde4;
                }
                else
                {
                if (_r273 == 34070078u) goto L_0207de3e;
                if (_r273 == 34070094u) goto L_0207de4e;
                }
                }
                }
                if ((_lr25642 & 0xFFFFFFFEu) - 34069610u < 506u)
                {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207DC68", 0x207dde2u, _lr25642);
                }
                uint _tail_25642 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _lr25642); LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_25642, _tail_link);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr25642 & 1u) << 5), 0xFF);
                return;
            // Mode path at L_0207dde4. It works like L_0207dd08 but writes 29 and 6, and it clears
            // the count at +128 without rebuilding the table. It uses record index 4 (offset 4 ×
            // 48 = 192), stored to +108, with 29 + 254 = 283 in R2.
            L_0207dde4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069984u, 9, true);
                // R5 = 29 must survive FUN_02078AD8, FUN_0207929C and FUN_020789B8 before 254 is
                // added to it.
                ctx.R5 = 29u;
                Memory.Write32(ctx.R4 + 120, ctx.R5);
                ctx.R0 = 6u;
                Memory.Write32(ctx.R4 + 72, ctx.R0);
                ctx.R0 = 0u;
                ctx.R1 = 0u;
                // R6 = 0 serves both as the cleared count at +128 and as the final store to +60,
                // so it must survive every call on this path.
                ctx.R6 = 0u; ctx.N = ((int)ctx.R6) < 0; ctx.Z = (ctx.R6 == 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34048728u, true);
                ctx.R14 = 34070007u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34070006u);
                    Funcs.FUN_02078AD8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34070006u)) { return; } }
            L_0207ddf6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069984u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34070100u);
                ctx.R0 = 35276912u;
                Memory.Write32(ctx.R0, ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(34050716u, true);
                ctx.R14 = 34070015u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34070014u);
                    Funcs.FUN_0207929C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34070014u)) { return; } }
            L_0207ddfe:
                Scheduler.Cycles += CPUTiming.FetchCycles(34069984u, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34070016u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
                ctx.R14 = 34070019u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34070018u);
                    Funcs.FUN_020789B8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34070018u)) { return; } }
            L_0207de02:
                Scheduler.Cycles += CPUTiming.FetchCycles(34070016u, 10, true);
                ctx.R0 = 4u;
                ctx.R5 = ctx.R5 + 254u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34070104u);
                // On this path R7 holds the address 35250688 itself, and the list pointer is
                // loaded through it three times. On the L_0207dd08 path R7 held the slot table
                // instead.
                ctx.R7 = 35250688u;
                // +108 = 4 is set before the call, so the reads of +108 after it pick record 4.
                Memory.Write32(ctx.R4 + 108, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7);
                ctx.R1 = 1u;
                ctx.R0 = ctx.R0 + 192u;
                // The add of 0 moves 283 from R5 into R2 and sets the flags from it.
                uint _al_25645 = ctx.R5;
                uint _bl_25645 = 0u;
                uint _add_25645 = _al_25645 + _bl_25645;
                ctx.N = ((int)_add_25645) < 0; ctx.Z = (_add_25645 == 0);
                ctx.C = _add_25645 < _al_25645;
                ctx.V = (((_al_25645 ^ _add_25645) & (_bl_25645 ^ _add_25645)) & 0x80000000u) != 0;
                ctx.R2 = _add_25645;
                Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
                ctx.R14 = 34070039u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34070038u);
                    Funcs.FUN_0206BF14(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34070038u)) { return; } }
            L_0207de16:
                Scheduler.Cycles += CPUTiming.FetchCycles(34070016u, 5, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34070048u, 11, true);
                // R0, the value FUN_0206BF14 returned, is overwritten here and not kept.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R7);
                // R5 now holds the constant 48, and the 283 it held is no longer needed.
                ctx.R5 = 48u;
                ctx.R1 = ctx.R0;
                uint _al_25648 = ctx.R5;
                uint _mul_25648 = _al_25648 * ctx.R1;
                ctx.R1 = _mul_25648;
                ctx.R3 = 10u;
                // With +108 = 4 this is list + 192, the same record passed to FUN_0206BF14, and it
                // gets 10 at +20.
                ctx.R0 = ctx.R2 + ctx.R1;
                Memory.Write32(ctx.R0 + 20, ctx.R3);
                // Rereads +108 and the list pointer, as on the L_0207dd08 path, to form the first
                // argument of FUN_0206A638 with R1 = 1.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R7);
                uint _al_25649 = ctx.R5;
                ctx.R1 = ctx.R0;
                uint _mul_25649 = _al_25649 * ctx.R1;
                ctx.R1 = _mul_25649;
                uint _al_25650 = ctx.R2;
                uint _bl_25650 = ctx.R1;
                uint _add_25650 = _al_25650 + _bl_25650;
                ctx.C = _add_25650 < _al_25650;
                ctx.V = (((_al_25650 ^ _add_25650) & (_bl_25650 ^ _add_25650)) & 0x80000000u) != 0;
                ctx.R0 = _add_25650;
                ctx.R1 = 1u;
                ctx.N = ((int)ctx.R1) < 0; ctx.Z = (ctx.R1 == 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 34070071u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34070070u);
                    Funcs.FUN_0206A638(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34070070u)) { return; } }
            L_0207de36:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34070048u, 4, true);
                ctx.R0 = 101u; ctx.N = ((int)ctx.R0) < 0; ctx.Z = (ctx.R0 == 0);
                Memory.Write32(ctx.R4 + 80, ctx.R0);
                // R6 is still the 0 set at the start of this path.
                Memory.Write32(ctx.R4 + 60, ctx.R6);
                // Restore and exit as after L_0207dca2, tagged 0x207de3c in JumpError.
                uint _ai_25654 = ctx.R13;
                uint _ao_25654 = _ai_25654;
                ctx.R3 = Memory.Read32(_ao_25654);
                ctx.R4 = Memory.Read32(_ao_25654 + 4);
                ctx.R5 = Memory.Read32(_ao_25654 + 8);
                ctx.R6 = Memory.Read32(_ao_25654 + 12);
                ctx.R7 = Memory.Read32(_ao_25654 + 16);
                uint _lr25654 = Memory.Read32(_ao_25654 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ao_25654, 6, false);
                ctx.R13 = _ai_25654 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr25654, (_lr25654 & 1) != 0);
                if ((_lr25654 & 0xFFFFFFFEu) != _tail_link)
                {
                uint _r300 = _lr25654 & 0xFFFFFFFEu;
                if (_r300 <= 34069816u)
                {
                if (_r300 == 34069618u) goto L_0207dc72;
                if (_r300 == 34069644u) goto L_0207dc8c;
                if (_r300 == 34069672u) goto L_0207dca8;
                if (_r300 == 34069696u) goto L_0207dcc0;
                if (_r300 == 34069750u) goto L_0207dcf6;
                if (_r300 == 34069768u) goto L_0207dd08;
                if (_r300 == 34069816u) goto L_0207dd38;
                }
                else
                {
                if (_r300 <= 34069908u)
                {
                if (_r300 == 34069842u) goto L_0207dd52;
                if (_r300 == 34069856u) goto L_0207dd60;
                if (_r300 == 34069908u) goto L_0207dd94;
                }
                else
                {
                if (_r300 <= 34069988u)
                {
                if (_r300 == 34069922u) goto L_0207dda2;
                if (_r300 == 34069988u) goto L_0207dde4;
                }
                else
                {
                if (_r300 == 34070078u) goto L_0207de3e;
                if (_r300 == 34070094u) goto L_0207de4e;
                }
                }
                }
                if ((_lr25654 & 0xFFFFFFFEu) - 34069610u < 506u)
                {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207DC68", 0x207de3cu, _lr25654);
                }
                uint _tail_25654 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _lr25654); LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_25654, _tail_link);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr25654 & 1u) << 5), 0xFF);
                return;
            // Mode path at L_0207de3e. It makes the two common calls, then calls FUN_0207D454 with
            // R0 = 10 and R1 = 0, and continues into the shared exit.
            L_0207de3e:
                Scheduler.Cycles += CPUTiming.FetchCycles(34070048u, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34070080u, 1, true);
                // Through the jump table R0 holds 446 or 447 here, the offset that led to
                // 34070078, as no argument is set before FUN_0207929C.
                Scheduler.Cycles += CPUTiming.JumpCycles(34050716u, true);
                ctx.R14 = 34070083u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34070082u);
                    Funcs.FUN_0207929C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34070082u)) { return; } }
            L_0207de42:
                Scheduler.Cycles += CPUTiming.FetchCycles(34070080u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
                ctx.R14 = 34070087u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34070086u);
                    Funcs.FUN_020789B8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34070086u)) { return; } }
            L_0207de46:
                Scheduler.Cycles += CPUTiming.FetchCycles(34070080u, 4, true);
                ctx.R0 = 10u;
                ctx.R1 = 0u;
                ctx.N = ((int)ctx.R1) < 0; ctx.Z = (ctx.R1 == 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34067540u, true);
                ctx.R14 = 34070095u;
                // 34070094 is the shared exit itself, so resuming after FUN_0207D454 lands on
                // L_0207de4e, the block that follows.
                LibRecomp.ARM9.Recomp.PushActiveCall(34070094u);
                    Funcs.FUN_0207D454(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34070094u)) { return; } }
            // Shared exit, also reached directly from the entry test when R0 is above 6.
            L_0207de4e:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34070080u, 1, true);
                // On the early route from the entry test, R4 was set to the object base but
                // nothing was stored. The restore still brings back all six saved words.
                uint _ai_25657 = ctx.R13;
                uint _ao_25657 = _ai_25657;
                ctx.R3 = Memory.Read32(_ao_25657);
                ctx.R4 = Memory.Read32(_ao_25657 + 4);
                ctx.R5 = Memory.Read32(_ao_25657 + 8);
                ctx.R6 = Memory.Read32(_ao_25657 + 12);
                ctx.R7 = Memory.Read32(_ao_25657 + 16);
                uint _lr25657 = Memory.Read32(_ao_25657 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ao_25657, 6, false);
                ctx.R13 = _ai_25657 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr25657, (_lr25657 & 1) != 0);
                if ((_lr25657 & 0xFFFFFFFEu) != _tail_link)
                {
                uint _r321 = _lr25657 & 0xFFFFFFFEu;
                // Every exit carries this same fourteen-target dispatch. A block start added to
                // the list has to be added in all seven copies to be reachable from every exit.
                if (_r321 <= 34069816u)
                {
                if (_r321 == 34069618u) goto L_0207dc72;
                if (_r321 == 34069644u) goto L_0207dc8c;
                if (_r321 == 34069672u) goto L_0207dca8;
                if (_r321 == 34069696u) goto L_0207dcc0;
                if (_r321 == 34069750u) goto L_0207dcf6;
                if (_r321 == 34069768u) goto L_0207dd08;
                if (_r321 == 34069816u) goto L_0207dd38;
                }
                else
                {
                if (_r321 <= 34069908u)
                {
                if (_r321 == 34069842u) goto L_0207dd52;
                if (_r321 == 34069856u) goto L_0207dd60;
                if (_r321 == 34069908u) goto L_0207dd94;
                }
                else
                {
                if (_r321 <= 34069988u)
                {
                if (_r321 == 34069922u) goto L_0207dda2;
                if (_r321 == 34069988u) goto L_0207dde4;
                }
                else
                {
                if (_r321 == 34070078u) goto L_0207de3e;
                if (_r321 == 34070094u) goto L_0207de4e;
                }
                }
                }
                if ((_lr25657 & 0xFFFFFFFEu) - 34069610u < 506u)
                {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207DC68", 0x207de4eu, _lr25657);
                }
                uint _tail_25657 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _lr25657); LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_25657, _tail_link);
                }
                // This CPSR update runs only on the routes that fall out of the if above. Local
                // dispatches leave through a later exit instead.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr25657 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
