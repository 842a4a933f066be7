/*
 * Advances a state machine held in the halfword at +300 of the object passed in R0, together with
 * related fields at +144, +256, +302 and +304. After pushing registers and reserving 52 bytes of
 * locals, a chain of bit tests picks one path: a function-table call whose argument comes from a
 * global halfword, promotion from state 1 to state 2, a state-2 sequence that counts down bits
 * 8–11, or a state-0 path built around FUN_020C2390 that steps +302 toward +304. Most paths meet
 * at L55, which calls FUN_020BEFB4 and may then call FUN_020BF184 and FUN_0205F0BC. Each call is
 * followed by an unwinding check whose key also appears in the resume list at entry.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

#pragma warning disable CS8981
#pragma warning disable CS0649

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Runs the per-call update for the object whose address arrives in R0. The halfword at
            /// object+300 holds the state bits read here: bit 1, bit 3, bit 4, bit 5, a two-bit
            /// state in bits 6–7 and a four-bit counter in bits 8–11. If bit 4 is clear and the
            /// word at +224 is zero, the routine picks one of several paths from those bits. Every
            /// path except the early exits ends at L55, then the epilogue at L59.
            /// </summary>
            public static void FUN_020C2718(RecompContext ctx)
            {
                // 34350872 is the entry address 0x020C2718 written in decimal. NoteEntry is called
                // before the pending-resume checks, so it also runs on a call that resumes partway
                // through the routine.
                NoteEntry(34350872);
                // The caller's return address with bit 0 (Thumb) cleared. The epilogue compares
                // the popped return target against it to tell a plain return from a jump
                // elsewhere.
                var _tail_ra = ctx.R14 & ~1u;

                // When an unwinding pass is being resumed, control jumps straight to the label
                // whose address matches the pending one, skipping the prologue. Each key is either
                // a branch target or a call's return address with bit 0 cleared, and it must match
                // the TryResumeAt key used at that site. Adding a call site without adding its
                // address here leaves that point unreachable on resume.
                if (HasPendingResume)
                    {
                    // L0's key 34350902 is the entry address plus 30. Keys 2 bytes apart, such as
                    // those for L5 and L6 or L35 and L36, belong to adjacent blocks.
                    if (TakePendingResume(34350902)) goto L0;
                    if (TakePendingResume(34350904)) goto L1;
                    if (TakePendingResume(34350928)) goto L2;
                    if (TakePendingResume(34350942)) goto L3;
                    if (TakePendingResume(34350956)) goto L4;
                    if (TakePendingResume(34350970)) goto L5;
                    if (TakePendingResume(34350972)) goto L6;
                    // 34350982 is the return point of the function-table call at L6. Resuming
                    // there runs L7, which only charges cycles and jumps to the epilogue, so a
                    // resumed bit-1 path never reaches L55.
                    if (TakePendingResume(34350982)) goto L7;
                    if (TakePendingResume(34350984)) goto L8;
                    if (TakePendingResume(34350992)) goto L9;
                    if (TakePendingResume(34351004)) goto L10;
                    if (TakePendingResume(34351028)) goto L11;
                    if (TakePendingResume(34351030)) goto L12;
                    if (TakePendingResume(34351074)) goto L13;
                    if (TakePendingResume(34351090)) goto L14;
                    if (TakePendingResume(34351102)) goto L15;
                    if (TakePendingResume(34351128)) goto L16;
                    if (TakePendingResume(34351136)) goto L17;
                    if (TakePendingResume(34351148)) goto L18;
                    if (TakePendingResume(34351162)) goto L19;
                    if (TakePendingResume(34351176)) goto L20;
                    if (TakePendingResume(34351186)) goto L21;
                    if (TakePendingResume(34351200)) goto L22;
                    if (TakePendingResume(34351212)) goto L23;
                    if (TakePendingResume(34351230)) goto L24;
                    if (TakePendingResume(34351236)) goto L25;
                    if (TakePendingResume(34351246)) goto L26;
                    if (TakePendingResume(34351294)) goto L27;
                    if (TakePendingResume(34351326)) goto L28;
                    if (TakePendingResume(34351334)) goto L29;
                    if (TakePendingResume(34351370)) goto L30;
                    if (TakePendingResume(34351380)) goto L31;
                    if (TakePendingResume(34351396)) goto L32;
                    if (TakePendingResume(34351422)) goto L33;
                    if (TakePendingResume(34351434)) goto L34;
                    if (TakePendingResume(34351440)) goto L35;
                    if (TakePendingResume(34351442)) goto L36;
                    if (TakePendingResume(34351456)) goto L37;
                    if (TakePendingResume(34351490)) goto L38;
                    if (TakePendingResume(34351498)) goto L39;
                    if (TakePendingResume(34351534)) goto L40;
                    if (TakePendingResume(34351544)) goto L41;
                    if (TakePendingResume(34351564)) goto L42;
                    if (TakePendingResume(34351576)) goto L43;
                    if (TakePendingResume(34351596)) goto L44;
                    if (TakePendingResume(34351612)) goto L45;
                    if (TakePendingResume(34351632)) goto L46;
                    if (TakePendingResume(34351634)) goto L47;
                    if (TakePendingResume(34351648)) goto L48;
                    if (TakePendingResume(34351682)) goto L49;
                    if (TakePendingResume(34351690)) goto L50;
                    if (TakePendingResume(34351728)) goto L51;
                    if (TakePendingResume(34351756)) goto L52;
                    if (TakePendingResume(34351766)) goto L53;
                    if (TakePendingResume(34351780)) goto L54;
                    // Resuming at L55 enters the shared tail directly. All branch tests above it
                    // are skipped, and the tail reads sp+20 and R4 as they stand in the resumed
                    // state.
                    if (TakePendingResume(34351800)) goto L55;
                    if (TakePendingResume(34351810)) goto L56;
                    if (TakePendingResume(34351816)) goto L57;
                    if (TakePendingResume(34351840)) goto L58;
                    // 34351862 is both the L59 label and the return key of the FUN_0205F0BC call,
                    // so resuming after that call goes straight to the epilogue, which pops the
                    // saved registers.
                    if (TakePendingResume(34351862)) goto L59;
                }

                // Cycles for the entry blocks are charged before the event check, so a scheduler
                // event due within them is handled before any state is touched. This check runs
                // once per call, not per block.
                Scheduler.Cycles += (long)(FetchCycles(34350848, 4, true) + FetchCycles(34350880, 6, true));
                NoteBlock(ctx, 34350872);
                // When the cycle count has already reached the next event, HandleEvents runs here,
                // before the push, with the registers still as the caller left them.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34350872);

                // Saves R4–R7 and R14 as five consecutive words below the stack pointer, lowest
                // address first. The epilogue reads them back in the same order.
                uint r13_l7 = ctx.R13;
                // The store addresses are formed in addr_l7 from the entry R13. R13 itself is
                // lowered by the same 20 bytes only after all five words are written.
                uint addr_l7 = (r13_l7 - 20);
                Memory.Write32(addr_l7, ctx.R4);
                Memory.Write32((addr_l7 + 4), ctx.R5);
                Memory.Write32((addr_l7 + 8), ctx.R6);
                Memory.Write32((addr_l7 + 12), ctx.R7);
                Memory.Write32((addr_l7 + 16), ctx.R14);
                // The five stores hit consecutive words, so the sequential-access saving is taken
                // back off the charge.
                Scheduler.Cycles -= SequentialSaving(addr_l7, 5, true);
                ctx.R13 = (r13_l7 - 20);
                // Reserves 52 bytes of locals. sp+0..+8 hold the stack arguments for FUN_020C2390.
                // sp+12, +16, +20 and +24 receive its outputs. sp+28..+36 hold three words worked
                // on in the state-2 path. The buffer at sp+40 is passed as R7, and sp+44 is its
                // second word.
                ctx.R13 = (uint)(ctx.R13 - 52);
                ctx.R2 = 75; // 0x4b
                // The add of zero is a flag-setting register move. R5 keeps the object pointer for
                // the rest of the routine.
                uint op1_l12 = ctx.R0;
                uint op2_l12 = (uint)(0);
                uint res_l12 = op1_l12 + op2_l12;
                // Only V is recomputed by this move. N, Z and C keep whatever the caller left in
                // them, and every later read of them comes after they are set again at the bit-4
                // test.
                ctx.V = ((int)((op1_l12 ^ res_l12) & (op2_l12 ^ res_l12)) < 0);
                ctx.R5 = res_l12;
                // 75 << 2 = 300, the offset of the state halfword. R2 keeps the value 300 until
                // L27 and L37 use it again as a base.
                ctx.R2 = ctx.R2 << 2;
                // R0 keeps this halfword unchanged for the bit tests at L1, L8 and L9 and, on the
                // state-0 route, at L27. Only the bit-1 path overwrites it, with the global
                // halfword.
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R2);
                // R7 holds the address of the sp+40 buffer through the calls from L14 to L21. L31
                // later reuses R7 as a flag, and later code reaches the buffer as sp+40 directly.
                ctx.R7 = (ctx.R13 + 40);
                // Shifting left 27 then right 31 isolates bit 4. Z set means bit 4 is clear.
                ctx.R1 = ctx.R0 << 27;
                uint res_l15 = (ctx.R1 >> 31);
                ctx.N = ((int)res_l15 < 0); ctx.Z = (res_l15 == 0); ctx.C = (ctx.R1 & 0x40000000u) != 0;
                ctx.R1 = res_l15;
                // With bit 4 set, the branch cost for L0 is charged and control falls through to
                // L0, which leaves at once. None of the object's fields are written on that route,
                // and the word at +224 is never read.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34350902, true);
                }
                else
                {
                    // Every test charges cycles on both arms: a taken branch adds JumpCycles for
                    // its target, and a fall-through adds FetchCycles for the instructions it
                    // runs. Changing which arm jumps without changing these charges would skew the
                    // scheduler's cycle count.
                    Scheduler.Cycles += (long)FetchCycles(34350880, 5, true);
                    // Reached only when bit 4 is clear. A nonzero word at +224 falls through to L0
                    // and leaves without changing anything.
                    ctx.R1 = ctx.R5;
                    ctx.R1 = (uint)(ctx.R1 + 224);
                    ctx.R1 = Loads.Word(ctx.R1);
                    uint op1_l21 = ctx.R1;
                    uint op2_l21 = (uint)(0);
                    uint res_l21 = (uint)(op1_l21 - op2_l21);
                    ctx.N = ((int)res_l21 < 0); ctx.Z = (res_l21 == 0); ctx.C = op1_l21 >= op2_l21; ctx.V = ((int)((op1_l21 ^ op2_l21) & (op1_l21 ^ res_l21)) < 0);
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += (long)JumpCycles(34350904, true);
                        goto L1;
                    }
                }
// Early exit shared by the bit-4 and +224 checks; it jumps straight to the epilogue.
L0:
                Scheduler.Cycles += (long)(FetchCycles(34350880, 1, true) + JumpCycles(34351862, true));
                // This exit skips L55, so FUN_020BEFB4 is not called when bit 4 is set or the word
                // at +224 is nonzero, and the state halfword is left exactly as it was read.
                goto L59;
L1:
                Scheduler.Cycles += (long)FetchCycles(34350880, 3, true);
                // Isolates bit 1. When it is clear, the path continues at L8; when set, a global
                // halfword picks an argument for the table call at L6.
                ctx.R1 = ctx.R0 << 30;
                uint res_l40 = (ctx.R1 >> 31);
                ctx.Z = (res_l40 == 0);
                ctx.R1 = res_l40;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34350984, true);
                    goto L8;
                }
                Scheduler.Cycles += (long)(FetchCycles(34350880, 1, true) + FetchCycles(34350912, 6, true) + ReadWordCycles(34351700));
                // The global halfword is tested for 0x40, 0x80, 0x20, then 0x10, and the first bit
                // found wins. The results are 2, 0, 1 and 3 respectively. If none is set, L5
                // supplies the last value.
                ctx.R0 = 34771356u;
                ctx.R1 = (uint)(0x40);
                // From here to L4, R0 holds the global halfword, not the object's state. The state
                // halfword is not needed again on this path, which exits at L7 after the table
                // call.
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R1 & ctx.R0;
                // The shift pair only zero-extends to 16 bits. The masked value already fits, so
                // the zero test is unchanged.
                ctx.R1 = ctx.R1 << 16;
                uint res_l52 = (ctx.R1 >> 16);
                ctx.Z = (res_l52 == 0);
                ctx.R1 = res_l52;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34350928, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34350912, 2, true);
                    // For example, a global halfword of 0xC0 has both 0x40 and 0x80 set. 0x40 is
                    // tested first, so R1 = 2 and the 0x80 test never runs.
                    ctx.R1 = (uint)(2);
                    Scheduler.Cycles += (long)JumpCycles(34350972, true);
                    goto L6;
                }
// L2 repeats the shape of the 0x40 test for 0x80: AND with the global halfword in R0, zero-extend,
// and move on to the next label when the result is zero.
L2:
                Scheduler.Cycles += (long)FetchCycles(34350912, 5, true);
                ctx.R1 = (uint)(0x80);
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                uint res_l64 = (ctx.R1 >> 16);
                ctx.Z = (res_l64 == 0);
                ctx.R1 = res_l64;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34350942, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34350912, 2, true);
                    // Bit 0x80 gives R1 = 0. This is a real argument for the table call, distinct
                    // from the 0xFFFFFFFF that L5 supplies when none of the four tested bits is
                    // set.
                    ctx.R1 = (uint)(0);
                    Scheduler.Cycles += (long)JumpCycles(34350972, true);
                    goto L6;
                }
L3:
                Scheduler.Cycles += (long)(FetchCycles(34350912, 1, true) + FetchCycles(34350944, 4, true));
                ctx.R1 = (uint)(0x20);
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                uint res_l76 = (ctx.R1 >> 16);
                ctx.Z = (res_l76 == 0);
                ctx.R1 = res_l76;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34350956, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34350944, 2, true);
                    ctx.R1 = (uint)(1);
                    Scheduler.Cycles += (long)JumpCycles(34350972, true);
                    goto L6;
                }
L4:
                Scheduler.Cycles += (long)FetchCycles(34350944, 5, true);
                ctx.R1 = (uint)(0x10);
                // Unlike the three tests above, this AND writes its result to R0, not R1. R1 keeps
                // the 0x10 mask, which L5 relies on to build its value.
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                uint res_l88 = (ctx.R0 >> 16);
                ctx.Z = (res_l88 == 0);
                ctx.R0 = res_l88;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34350970, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34350944, 2, true);
                    ctx.R1 = (uint)(3);
                    Scheduler.Cycles += (long)JumpCycles(34350972, true);
                    goto L6;
                }
L5:
                Scheduler.Cycles += (long)FetchCycles(34350944, 1, true);
                // R1 still holds the 0x10 mask here, so 16 − 17 wraps to 0xFFFFFFFF, which the
                // callee receives as −1.
                ctx.R1 = (uint)(ctx.R1 - 17);
// L6 is reached from five places, with R1 set to 2, 0, 1, 3 or 0xFFFFFFFF. Nothing from here to
// the call changes R1, so the table call receives it as chosen.
L6:
                Scheduler.Cycles += (long)FetchCycles(34350944, 2, true) + FetchCycles(34350976, 3, true);
                uint op1_l100 = ctx.R5;
                uint op2_l100 = (uint)(0);
                uint res_l100 = op1_l100 + op2_l100;
                ctx.N = ((int)res_l100 < 0); ctx.Z = (res_l100 == 0); ctx.C = res_l100 < op1_l100; ctx.V = ((int)((op1_l100 ^ res_l100) & (op2_l100 ^ res_l100)) < 0);
                ctx.R0 = res_l100;
                // R3 is the object's first word, used as the base of a function-pointer table.
                // Slot +56 is called with R0 = object, R1 = the selected value and R2 = 5325.
                ctx.R3 = Loads.Word(ctx.R0);
                Scheduler.Cycles += (long)ReadWordCycles(34351704);
                ctx.R2 = 5325;
                ctx.R3 = Loads.Word(ctx.R3 + 56);
                uint target_bx_l106 = ctx.R3;
                // R14 is the return address with bit 0 set for Thumb. The resume key after the
                // call is the same address with bit 0 cleared: 34350983 − 1 = 34350982.
                ctx.R14 = (34350976 + 7) | 1; // r14 = 34350983
                Scheduler.Cycles += (long)JumpCycles(target_bx_l106, (target_bx_l106 & 1) != 0);
                ctx.R14 = 34350983;
                // The target is read from memory, so it is resolved with LookupFunc and invoked
                // through the result instead of a direct call, and no PushActiveCall/PopActiveCall
                // pair surrounds it. The unwinding check after it still uses the return address
                // with bit 0 cleared.
                LookupFunc(target_bx_l106).Invoke(ctx);
                // If the call began unwinding, the routine either resumes here (when this is the
                // recorded point) or returns at once so the unwind reaches its callers. Resuming
                // continues at the following label with the registers as they stand.
                if (IsUnwinding && !TryResumeAt(34350982)) return;
L7:
                Scheduler.Cycles += (long)(FetchCycles(34350976, 1, true) + JumpCycles(34351862, true));
                // After the table call the bit-1 path ends here. It goes straight to the epilogue
                // and never reaches L55 or FUN_020BEFB4.
                goto L59;
L8:
                Scheduler.Cycles += (long)FetchCycles(34350976, 3, true);
                // Isolates bit 5. When set, the routine leaves without touching the state.
                ctx.R1 = ctx.R0 << 26;
                // R0 still holds the object's state halfword here, because L8 is reached only when
                // bit 1 was clear and the global halfword was never loaded.
                uint res_l115 = (ctx.R1 >> 31);
                ctx.N = ((int)res_l115 < 0); ctx.Z = (res_l115 == 0); ctx.C = (ctx.R1 & 0x40000000u) != 0;
                ctx.R1 = res_l115;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34350992, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34350976, 1, true);
                    Scheduler.Cycles += (long)JumpCycles(34351862, true);
                    goto L59;
                }
// On a normal pass L9 is reached only with bit 4, bit 1 and bit 5 clear and the word at +224 zero.
// Both state-field routes, L10 and L27, start from here.
L9:
                Scheduler.Cycles += (long)FetchCycles(34350976, 5, true);
                // R4 starts at 0 and sp+20 is zeroed. Later paths read sp+20 after FUN_020C2390
                // fills it, and L55 reads it even when no call wrote it.
                ctx.R4 = 0;
                ctx.R1 = ctx.R0 << 24;
                Memory.Write32((ctx.R13 + 20), ctx.R4);
                // Shifting left 24 then right 30 extracts bits 6–7 as a value 0–3. A value of 0
                // takes the L27 path; other values continue to L10.
                uint res_l127 = (ctx.R1 >> 30);
                ctx.Z = (res_l127 == 0);
                ctx.R1 = res_l127;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351004, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34350976, 1, true);
                    Scheduler.Cycles += (long)JumpCycles(34351294, true);
                    goto L27;
                }
L10:
                Scheduler.Cycles += (long)FetchCycles(34350976, 2, true);
                uint op1_l133 = (uint)ctx.R1;
                uint op2_l133 = (uint)(1);
                uint res_l133 = (uint)(op1_l133 - op2_l133);
                ctx.Z = (res_l133 == 0);
                // A field of 2 or 3 skips the promotion and goes to L13; only a field of 1 reaches
                // the global-bit test below. For example, a state halfword of 0x80 gives field 2
                // and takes this branch.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351074, true);
                    goto L13;
                }
                Scheduler.Cycles += (long)(FetchCycles(34351008, 8, true) + ReadWordCycles(34351708));
                // The global pointer is read and bit 1 of the halfword at +72 is tested. This same
                // test recurs at L32, L41 and L45.
                ctx.R0 = 35298424;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = (uint)(ctx.R0 + 72);
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R0 = ctx.R0 << 30;
                ctx.R0 = ctx.R0 >> 31;
                uint op1_l144 = ctx.R0;
                uint op2_l144 = (uint)(1);
                uint res_l144 = op1_l144 - op2_l144;
                ctx.Z = (res_l144 == 0);
                // A set global bit leads to L12 with R0 = 1, and state 1 is promoted there. A
                // clear bit falls into L11, and state 1 is left as it is.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351028, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34351008, 2, true);
                    ctx.R0 = (uint)(1);
                    Scheduler.Cycles += (long)JumpCycles(34351030, true);
                    goto L12;
                }
L11:
                Scheduler.Cycles += (long)FetchCycles(34351008, 1, true);
                // R4 is still 0 here, so R0 becomes 0 and the state-1 promotion below is skipped.
                ctx.R0 = ctx.R4;
L12:
                Scheduler.Cycles += (long)FetchCycles(34351008, 2, true);
                uint res_l150 = ctx.R0;
                ctx.Z = (res_l150 == 0);
                // R0 is the promotion flag from L10 or L11. Zero skips the state change and goes
                // to L13, which then finds field 1 and sends the call to L55.
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351074, true);
                }
                else
                {
                    // This charge covers the whole promotion block at once, including the counter
                    // reload and the +302 copy below.
                    Scheduler.Cycles += (long)(FetchCycles(34351008, 3, true) + FetchCycles(34351040, 16, true) + FetchCycles(34351072, 1, true));
                    ctx.R0 = (uint)(75);
                    ctx.R0 = ctx.R0 << 2;
                    // Promotes state 1 to state 2: bits 6–7 are cleared with 192 (0xC0) and 0x80
                    // is set, giving a field value of 2.
                    ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R0);
                    ctx.R1 = 192u;
                    ctx.R2 = ctx.R2 & ~ctx.R1;
                    ctx.R1 = (uint)(0x80);
                    ctx.R2 = ctx.R2 | ctx.R1;
                    Memory.Write16((ctx.R5 + ctx.R0), (ushort)ctx.R2);
                    // The halfword is read back from memory rather than taken from R2, so the
                    // counter update below starts from the value just stored with the state field
                    // already set to 2.
                    ctx.R3 = Loads.Halfword(ctx.R5 + ctx.R0);
                    Scheduler.Cycles += (long)ReadWordCycles(34351712);
                    // 4294963455 is 0xFFFFF0FF, which clears bits 8–11. OR-ing 15 << 8 (0xF00)
                    // then loads the counter with 15.
                    ctx.R2 = 4294963455;
                    // R1 = 0x80 + 174 = 302.
                    ctx.R1 = (uint)(ctx.R1 + 174);
                    ctx.R3 = ctx.R3 & ctx.R2;
                    ctx.R2 = (uint)(15);
                    ctx.R2 = ctx.R2 << 8;
                    ctx.R2 = ctx.R2 | ctx.R3;
                    Memory.Write16((ctx.R5 + ctx.R0), (ushort)ctx.R2);
                    ctx.R0 = (uint)(0x80);
                    // R0 = 0x80 + 176 = 304. The halfword at +304 is copied into +302.
                    ctx.R0 = (uint)(ctx.R0 + 176);
                    ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                    // The store goes to +302 (R1) with the value read from +304 (R0), so right
                    // after a promotion the two halfwords are equal.
                    Memory.Write16((ctx.R5 + ctx.R1), (ushort)ctx.R0);
                }
L13:
                Scheduler.Cycles += (long)FetchCycles(34351072, 7, true);
                // R6 = 300 stays in place through the state-2 calls. L15 adds 4 to it without
                // changing it, and L17 to L19 reload the state halfword through it. L21 then
                // reuses R6 for 2048.
                ctx.R6 = (uint)(75);
                ctx.R6 = ctx.R6 << 2;
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R6);
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 30;
                uint op1_l162 = ctx.R0;
                uint op2_l162 = (uint)(2);
                uint res_l162 = op1_l162 - op2_l162;
                ctx.Z = (res_l162 == 0);
                // Only state 2 proceeds to the block from L14 onward; states 1 and 3 go straight
                // to L55. A state 1 just promoted above also passes.
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351090, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34351072, 1, true);
                    Scheduler.Cycles += (long)JumpCycles(34351800, true);
                    // A field of 1 that was not promoted, or a field of 3, reaches L55 here
                    // without any of the state-2 calls, so sp+20 is still the 0 stored at L9.
                    goto L55;
                }
L14:
                Scheduler.Cycles += (long)(FetchCycles(34351072, 6, true) + JumpCycles(33722724, false));
                // R1 = object + 68 + 48 = object + 116. FUN_02029164 is called with the buffer at
                // sp+40 and that address.
                ctx.R1 = ctx.R5;
                ctx.R1 = (uint)(ctx.R1 + 68);
                ctx.R0 = ctx.R7;
                uint op1_l169 = ctx.R1;
                uint op2_l169 = (uint)(48);
                uint res_l169 = (uint)(op1_l169 + op2_l169);
                ctx.N = ((int)res_l169 < 0); ctx.Z = (res_l169 == 0); ctx.C = res_l169 < op1_l169; ctx.V = ((int)((op1_l169 ^ res_l169) & (op2_l169 ^ res_l169)) < 0);
                ctx.R1 = res_l169;
                ctx.R14 = 34351103;
                // The PushActiveCall value, R14 with bit 0 cleared and the TryResumeAt key are all
                // 34351102. The same three-way match holds at every direct call below, and each
                // such key also appears in the resume list at entry.
                PushActiveCall(34351102); // Call to FUN_02029164
                Funcs.FUN_02029164(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351102)) return;
L15:
                Scheduler.Cycles += (long)(FetchCycles(34351072, 1, true) + FetchCycles(34351104, 12, true) + ReadWordCycles(34351716));
                // The three pointers to sp+24, sp+20 and sp+12 are the fifth to seventh arguments,
                // passed on the stack at sp+0..+8. They must be written before each FUN_020C2390
                // call.
                ctx.R0 = (uint)(ctx.R13 + 24);
                Memory.Write32((ctx.R13 + 0), ctx.R0);
                ctx.R0 = (uint)(ctx.R13 + 20);
                Memory.Write32((ctx.R13 + 4), ctx.R0);
                ctx.R0 = (uint)(ctx.R13 + 12);
                Memory.Write32((ctx.R13 + 8), ctx.R0);
                uint op1_l182 = ctx.R6;
                uint op2_l182 = (uint)(4);
                uint res_l182 = (uint)(op1_l182 + op2_l182);
                ctx.N = ((int)res_l182 < 0); ctx.Z = (res_l182 == 0); ctx.C = res_l182 < op1_l182; ctx.V = ((int)((op1_l182 ^ res_l182) & (op2_l182 ^ res_l182)) < 0);
                ctx.R1 = res_l182;
                // R6 + 4 = 304, so the second argument is the halfword at +304.
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R1);
                // 35298436 is a fixed address passed as the first argument. Every FUN_020C2390
                // call in this routine uses the same value, R3 = sp+16 and the same three stack
                // pointers; only R1 and R2 differ.
                ctx.R0 = 35298436u;
                // In the state-2 path R2 points at the three-word block at sp+28. The state-0
                // calls pass the buffer at sp+40 in that place instead.
                ctx.R2 = (uint)(ctx.R13 + 28);
                // R3 = sp+16 is the output word that L22 uses as a replacement when the
                // FUN_02031160 result equals 0x80000000; the state-0 paths store it at object+144
                // directly.
                ctx.R3 = (uint)(ctx.R13 + 16);
                ctx.R14 = 34351129;
                Scheduler.Cycles += (long)JumpCycles(34349968, true);
                PushActiveCall(34351128); // Call to FUN_020C2390
                Funcs.FUN_020C2390(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351128)) return;
L16:
                Scheduler.Cycles += (long)FetchCycles(34351104, 4, true);
                // FUN_02069B60 takes the three-word block at sp+28 in R0 and the buffer in R1. The
                // call at L20 passes the same two addresses in the reverse order.
                ctx.R0 = (uint)(ctx.R13 + 28);
                uint op1_l200 = (uint)ctx.R7;
                uint op2_l200 = (uint)(0);
                uint res_l200 = (uint)(op1_l200 + op2_l200);
                ctx.N = ((int)res_l200 < 0); ctx.Z = (res_l200 == 0); ctx.C = res_l200 < op1_l200; ctx.V = ((int)((op1_l200 ^ res_l200) & (op2_l200 ^ res_l200)) < 0);
                ctx.R1 = res_l200;
                Scheduler.Cycles += (long)JumpCycles(33987424, true);
                ctx.R14 = 34351137;
                PushActiveCall(34351136); // Call to FUN_02069B60
                Funcs.FUN_02069B60(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351136)) return;
L17:
                Scheduler.Cycles += (long)FetchCycles(34351136, 6, true);
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R6);
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                // Shifting left 20 then right 28 extracts the counter in bits 8–11. Each of the
                // three words at sp+28, +32 and +36 is passed through FUN_020185E8 with it and
                // written back.
                ctx.R1 = ctx.R1 << 20;
                uint res_l220 = (ctx.R1 >> 28);
                ctx.N = ((int)res_l220 < 0); ctx.Z = (res_l220 == 0); ctx.C = (ctx.R1 & 0x8000000u) != 0;
                ctx.R1 = res_l220;
                Scheduler.Cycles += (long)JumpCycles(33654248, false);
                ctx.R14 = 34351149;
                PushActiveCall(34351148); // Call to FUN_020185E8
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351148)) return;
L18:
                Scheduler.Cycles += (long)FetchCycles(34351136, 7, true);
                // The result replaces the first word at sp+28 before the second word is loaded, so
                // each of the three words is updated in place.
                Memory.Write32((ctx.R13 + 28), ctx.R0);
                // The state halfword is reloaded before each of the three calls instead of being
                // kept in a register, so each call gets the counter as it stands in memory at that
                // point.
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R6);
                ctx.R0 = Loads.Word(ctx.R13 + 32);
                ctx.R1 = ctx.R1 << 20;
                uint res_l233 = (ctx.R1 >> 28);
                ctx.N = ((int)res_l233 < 0); ctx.Z = (res_l233 == 0); ctx.C = (ctx.R1 & 0x8000000u) != 0;
                ctx.R1 = res_l233;
                Scheduler.Cycles += (long)JumpCycles(33654248, false);
                ctx.R14 = 34351163;
                PushActiveCall(34351162); // Call to FUN_020185E8
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351162)) return;
L19:
                Scheduler.Cycles += (long)(FetchCycles(34351136, 3, true) + FetchCycles(34351168, 4, true));
                Memory.Write32((ctx.R13 + 32), ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R6);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R1 = ctx.R1 << 20;
                uint res_l250 = (ctx.R1 >> 28);
                ctx.N = ((int)res_l250 < 0); ctx.Z = (res_l250 == 0); ctx.C = (ctx.R1 & 0x8000000u) != 0;
                ctx.R1 = res_l250;
                Scheduler.Cycles += (long)JumpCycles(33654248, false);
                ctx.R14 = 34351177;
                PushActiveCall(34351176); // Call to FUN_020185E8
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351176)) return;
L20:
                Scheduler.Cycles += (long)FetchCycles(34351168, 5, true);
                // After this write all three words at sp+28, +32 and +36 hold FUN_020185E8
                // results, and the block is passed on to FUN_0203BFD8.
                Memory.Write32((ctx.R13 + 36), ctx.R0);
                uint op1_l265 = (uint)ctx.R7;
                uint op2_l265 = (uint)(0);
                uint res_l265 = (uint)(op1_l265 + op2_l265);
                ctx.N = ((int)res_l265 < 0); ctx.Z = (res_l265 == 0); ctx.C = res_l265 < op1_l265; ctx.V = ((int)((op1_l265 ^ res_l265) & (op2_l265 ^ res_l265)) < 0);
                ctx.R0 = res_l265;
                // FUN_0203BFD8 gets the buffer in R0 and the three updated words at sp+28 in R1.
                ctx.R1 = (uint)(ctx.R13 + 28);
                Scheduler.Cycles += (long)JumpCycles(33800152, true);
                ctx.R14 = 34351187;
                PushActiveCall(34351186); // Call to FUN_0203BFD8
                Funcs.FUN_0203BFD8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351186)) return;
L21:
                Scheduler.Cycles += (long)FetchCycles(34351168, 7, true);
                // 2 << 10 = 2048, passed as the third argument to FUN_02031160.
                ctx.R6 = (uint)(2);
                ctx.R6 = ctx.R6 << 10;
                // FUN_02031160 receives the word at object+16 in R0, the buffer in R1 and 2048 in
                // R2. Its result is stored at sp+44 at L22 and may be replaced there.
                ctx.R0 = Loads.Word(ctx.R5 + 16);
                ctx.R1 = ctx.R7;
                uint op1_l282 = ctx.R6;
                uint op2_l282 = (uint)(0);
                uint res_l282 = (uint)(op1_l282 + op2_l282);
                ctx.N = ((int)res_l282 < 0); ctx.Z = (res_l282 == 0); ctx.C = res_l282 < op1_l282; ctx.V = ((int)((op1_l282 ^ res_l282) & (op2_l282 ^ res_l282)) < 0);
                ctx.R2 = res_l282;
                Scheduler.Cycles += (long)JumpCycles(33755488, false);
                ctx.R14 = 34351201;
                PushActiveCall(34351200); // Call to FUN_02031160
                Funcs.FUN_02031160(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351200)) return;
L22:
                Scheduler.Cycles += (long)FetchCycles(34351200, 4, true);
                // 2048 << 20 = 2^31 = 0x80000000. A result equal to that value is replaced with
                // the word at sp+16 before being stored at object+144.
                ctx.R1 = ctx.R6 << 20;
                // The result is stored at sp+44 first, so the buffer's second word holds it
                // whether or not the check below replaces it.
                Memory.Write32((ctx.R13 + 44), ctx.R0);
                uint op1_l293 = ctx.R0;
                uint op2_l293 = ctx.R1;
                uint res_l293 = (uint)(op1_l293 - op2_l293);
                ctx.Z = (res_l293 == 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351212, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34351200, 2, true);
                    // The replacement is the sp+16 output written by the FUN_020C2390 call at L15
                    // earlier in this same path.
                    ctx.R0 = Loads.Word(ctx.R13 + 16);
                    Memory.Write32((ctx.R13 + 44), ctx.R0);
                }
L23:
                Scheduler.Cycles += (long)FetchCycles(34351200, 9, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = Loads.Word(ctx.R13 + 44);
                ctx.R0 = (uint)(ctx.R0 + 144);
                // Whichever value survived the check at L22 is stored at object+144. The state-0
                // paths store the sp+16 output there without any comparison.
                Memory.Write32((ctx.R0 + 0), ctx.R1);
                uint op1_l304 = ctx.R5;
                uint op2_l304 = (uint)(0);
                uint res_l304 = (uint)(op1_l304 + op2_l304);
                ctx.N = ((int)res_l304 < 0); ctx.Z = (res_l304 == 0); ctx.C = res_l304 < op1_l304; ctx.V = ((int)((op1_l304 ^ res_l304) & (op2_l304 ^ res_l304)) < 0);
                ctx.R0 = res_l304;
                // Slot +24 of the object's function table is called with R0 = object and R1 = the
                // buffer at sp+40.
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R1 = (uint)(ctx.R13 + 40);
                ctx.R2 = Loads.Word(ctx.R2 + 24);
                uint target_bx_l307 = ctx.R2;
                ctx.R14 = 34351231;
                Scheduler.Cycles += (long)JumpCycles(target_bx_l307, (target_bx_l307 & 1) != 0);
                ctx.R14 = 34351231;
                LookupFunc(target_bx_l307).Invoke(ctx);
                // Like the call at L6, this indirect call has no PushActiveCall pair, but its
                // unwinding check still uses the return address 34351231 with bit 0 cleared.
                if (IsUnwinding && !TryResumeAt(34351230)) return;
L24:
                Scheduler.Cycles += (long)(FetchCycles(34351200, 1, true) + FetchCycles(34351232, 2, true));
                // FUN_020383DC receives only the address of the three-word block. Its result in R0
                // is passed on as R1 at L25.
                ctx.R0 = (uint)(ctx.R13 + 28);
                Scheduler.Cycles += (long)JumpCycles(33784796, true);
                ctx.R14 = 34351237;
                PushActiveCall(34351236); // Call to FUN_020383DC
                Funcs.FUN_020383DC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351236)) return;
L25:
                Scheduler.Cycles += (long)FetchCycles(34351232, 5, true);
                // R1 takes that result and R0 becomes object+68, so FUN_02032ADC is called with
                // object+68 and the value from FUN_020383DC.
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R5;
                uint op1_l316 = (uint)ctx.R0;
                uint op2_l316 = (uint)(68);
                uint res_l316 = (uint)(op1_l316 + op2_l316);
                ctx.N = ((int)res_l316 < 0); ctx.Z = (res_l316 == 0); ctx.C = res_l316 < op1_l316; ctx.V = ((int)((op1_l316 ^ res_l316) & (op2_l316 ^ res_l316)) < 0);
                ctx.R0 = res_l316;
                Scheduler.Cycles += (long)JumpCycles(33762012, true);
                ctx.R14 = 34351247;
                PushActiveCall(34351246); // Call to FUN_02032ADC
                Funcs.FUN_02032ADC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351246)) return;
L26:
                Scheduler.Cycles += (long)(FetchCycles(34351232, 9, true) + FetchCycles(34351264, 11, true));
                ctx.R0 = 75;
                ctx.R0 = ctx.R0 << 2;
                ctx.R3 = Loads.Halfword(ctx.R5 + ctx.R0);
                Scheduler.Cycles += (long)ReadWordCycles(34351712);
                // Decrements the counter in bits 8–11 by 1 modulo 16. R2 >> 16 is 0xFFFF, and
                // adding it then keeping 16 bits subtracts 1. For example, 15 + 65535 = 65550
                // keeps 14, and 0 would wrap to 15. The << 28 >> 20 pair keeps 4 bits and places
                // them back at bit 8.
                ctx.R2 = 4294963455;
                ctx.R1 = ctx.R3;
                ctx.R3 = ctx.R3 << 20;
                ctx.R1 = ctx.R1 & ctx.R2;
                ctx.R3 = ctx.R3 >> 28;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R2 = (uint)(ctx.R3 + ctx.R2);
                ctx.R2 = ctx.R2 << 16;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R2 = ctx.R2 << 28;
                ctx.R2 = ctx.R2 >> 20;
                ctx.R1 = ctx.R1 | ctx.R2;
                Memory.Write16((ctx.R5 + ctx.R0), (ushort)ctx.R1);
                // The halfword is read back after the store so that the zero test below checks the
                // new counter value, not the one loaded at L26.
                ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R0);
                ctx.R1 = ctx.R2 << 20;
                uint res_l343 = (ctx.R1 >> 28);
                ctx.Z = (res_l343 == 0);
                ctx.R1 = res_l343;
                // When the counter reaches zero, bits 6–7 are cleared, returning the state to 0.
                // Otherwise state 2 is kept for the next call.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351440, true);
                    // A nonzero counter leaves state 2 in place for the next run. L35 only charges
                    // one fetch and jumps on to L55.
                    goto L35;
                }
                Scheduler.Cycles += (long)FetchCycles(34351264, 4, true);
                // R2 still holds the halfword just read, with the counter at 0, so clearing 192
                // changes only bits 6–7. The next run of this routine then finds state 0 and, if
                // it reaches L9, takes the L27 route.
                ctx.R1 = 192u;
                ctx.R2 = ctx.R2 & ~ctx.R1;
                Memory.Write16((ctx.R5 + ctx.R0), (ushort)ctx.R2);
                Scheduler.Cycles += (long)JumpCycles(34351800, true);
                goto L55;
L27:
                Scheduler.Cycles += (long)(FetchCycles(34351264, 1, true) + FetchCycles(34351296, 2, true));
                // R0 still holds the state halfword loaded at entry. This isolates bit 3; the L37
                // path runs when bit 3 is clear.
                ctx.R0 = ctx.R0 << 28;
                uint res_l355 = (ctx.R0 >> 31);
                ctx.Z = (res_l355 == 0);
                ctx.R0 = res_l355;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351456, true);
                    goto L37;
                }
                Scheduler.Cycles += (long)FetchCycles(34351296, 13, true);
                // The stack arguments for FUN_020C2390 are written here, because a run that came
                // straight from L9 has not written them yet in this frame.
                ctx.R0 = (uint)(ctx.R13 + 24);
                Memory.Write32((ctx.R13 + 0), ctx.R0);
                ctx.R0 = (uint)(ctx.R13 + 20);
                Memory.Write32((ctx.R13 + 4), ctx.R0);
                ctx.R0 = (uint)(ctx.R13 + 12);
                Memory.Write32((ctx.R13 + 8), ctx.R0);
                uint op1_l367 = (uint)ctx.R2;
                uint op2_l367 = (uint)(2);
                uint res_l367 = (uint)(op1_l367 + op2_l367);
                ctx.N = ((int)res_l367 < 0); ctx.Z = (res_l367 == 0); ctx.C = res_l367 < op1_l367; ctx.V = ((int)((op1_l367 ^ res_l367) & (op2_l367 ^ res_l367)) < 0);
                ctx.R1 = res_l367;
                // R2 is still 300 from the prologue, so R2 + 2 = 302 and the argument is the
                // halfword at +302.
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R1);
                Scheduler.Cycles += (long)ReadWordCycles(34351716);
                ctx.R0 = 35298436u;
                // This path passes the sp+40 buffer as R2. The outputs land in the same slots as
                // in the state-2 path: sp+12, +16, +20 and +24.
                ctx.R2 = (uint)(ctx.R13 + 40);
                ctx.R3 = (uint)(ctx.R13 + 16);
                ctx.R14 = 34351327;
                Scheduler.Cycles += (long)JumpCycles(34349968, true);
                PushActiveCall(34351326); // Call to FUN_020C2390
                Funcs.FUN_020C2390(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351326)) return;
L28:
                Scheduler.Cycles += (long)(FetchCycles(34351296, 1, true) + FetchCycles(34351328, 2, true));
                // R4 becomes 1 only if FUN_020C2390 stored exactly 1 at sp+20; any other value
                // leaves it at 0.
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                // Subtracting 1 and testing the result for zero is an equality test against 1. For
                // example, an output of 2 gives 1 here and leaves R4 at 0.
                uint op1_l380 = (uint)(ctx.R0 - 1);
                ctx.Z = (op1_l380 == 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351334, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34351328, 1, true);
                    ctx.R4 = 1;
                }
L29:
                Scheduler.Cycles += (long)(FetchCycles(34351328, 13, true) + FetchCycles(34351360, 5, true));
                // R6 = 1 << 8 = 256 is the offset of the flag word updated below. L32 later adds
                // 46 to it to address +302.
                ctx.R6 = (uint)(1);
                ctx.R6 = ctx.R6 << 8;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R6);
                Scheduler.Cycles += (long)ReadWordCycles(34351720);
                // 4294966783 is 0xFFFFFDFF, which clears bit 9 of the word at +256. R4 << 31 >> 22
                // moves bit 0 of R4 to bit 9: for R4 = 1, 0x80000000 >> 22 = 0x200.
                ctx.R0 = 4294966783;
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = ctx.R4 << 31;
                ctx.R0 = ctx.R0 >> 22;
                ctx.R0 = ctx.R0 | ctx.R1;
                // The whole +256 word is written back with only bit 9 changed. For R4 = 0 bit 9
                // ends clear, for R4 = 1 it ends set.
                Memory.Write32((ctx.R5 + ctx.R6), ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                ctx.R0 = (uint)(ctx.R0 + 144);
                // Here the sp+16 output is stored at object+144 with no comparison, unlike the
                // state-2 path at L22.
                Memory.Write32((ctx.R0 + 0), ctx.R1);
                uint op1_l399 = ctx.R5;
                uint op2_l399 = (uint)(0);
                uint res_l399 = (uint)(op1_l399 + op2_l399);
                ctx.N = ((int)res_l399 < 0); ctx.Z = (res_l399 == 0); ctx.C = res_l399 < op1_l399; ctx.V = ((int)((op1_l399 ^ res_l399) & (op2_l399 ^ res_l399)) < 0);
                ctx.R0 = res_l399;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R1 = (uint)(ctx.R13 + 40);
                ctx.R2 = Loads.Word(ctx.R2 + 24);
                uint target_bx_l402 = ctx.R2;
                ctx.R14 = 34351371;
                Scheduler.Cycles += (long)JumpCycles(target_bx_l402, (target_bx_l402 & 1) != 0);
                ctx.R14 = 34351371;
                LookupFunc(target_bx_l402).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(34351370)) return;
L30:
                Scheduler.Cycles += (long)FetchCycles(34351360, 5, true);
                ctx.R0 = ctx.R5;
                // The word FUN_020C2390 wrote to sp+12 becomes R1 for FUN_02032ADC, with object+68
                // in R0.
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                uint op1_l413 = (uint)ctx.R0;
                uint op2_l413 = (uint)(68);
                uint res_l413 = (uint)(op1_l413 + op2_l413);
                ctx.N = ((int)res_l413 < 0); ctx.Z = (res_l413 == 0); ctx.C = res_l413 < op1_l413; ctx.V = ((int)((op1_l413 ^ res_l413) & (op2_l413 ^ res_l413)) < 0);
                ctx.R0 = res_l413;
                Scheduler.Cycles += (long)JumpCycles(33762012, true);
                ctx.R14 = 34351381;
                PushActiveCall(34351380); // Call to FUN_02032ADC
                Funcs.FUN_02032ADC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351380)) return;
L31:
                Scheduler.Cycles += (long)(FetchCycles(34351360, 6, true) + FetchCycles(34351392, 2, true));
                ctx.R0 = ctx.R5;
                uint op1_l425 = (uint)ctx.R0;
                uint op2_l425 = (uint)(68);
                uint res_l425 = (uint)(op1_l425 + op2_l425);
                ctx.C = res_l425 < op1_l425; ctx.V = ((int)((op1_l425 ^ res_l425) & (op2_l425 ^ res_l425)) < 0);
                ctx.R0 = res_l425;
                // FUN_02032B14 gets object+68 in R0 at every call in this routine. Its other two
                // arguments differ per path: R1 = 0 and R2 = 1 here, R4 and 0 at L42, R4 twice at
                // L44, and 1 and 0 at L53.
                ctx.R1 = 0;
                ctx.R2 = (uint)(1);
                ctx.R4 = 0;
                uint res_l448 = (uint)(1);
                ctx.N = ((int)res_l448 < 0); ctx.Z = (res_l448 == 0);
                // R7 is reused as a flag set to 1 here. From now on the buffer is addressed
                // directly as sp+40, not through R7.
                ctx.R7 = res_l448;
                Scheduler.Cycles += (long)JumpCycles(33762068, true);
                ctx.R14 = 34351397;
                PushActiveCall(34351396); // Call to FUN_02032B14
                Funcs.FUN_02032B14(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351396)) return;
L32:
                Scheduler.Cycles += (long)FetchCycles(34351392, 4, true);
                // 256 + 46 = 302. A zero halfword at +302 skips the decrement below.
                ctx.R6 = ctx.R6 + 46;
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R6);
                uint res_l451 = (uint)(ctx.R0);
                ctx.Z = (res_l451 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351434, true);
                    goto L34;
                }
                Scheduler.Cycles += (long)(FetchCycles(34351392, 8, true) + ReadWordCycles(34351708));
                ctx.R0 = 35298424;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = (uint)(ctx.R0 + 72);
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R0 = ctx.R0 << 30;
                ctx.R0 = ctx.R0 >> 31;
                uint op1_l464 = ctx.R0;
                uint op2_l464 = (uint)(1);
                uint res_l464 = op1_l464 - op2_l464;
                ctx.Z = (res_l464 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351422, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34351392, 1, true);
                    // With the global bit clear, R7 takes R4, which is 0 here, and L33 then
                    // decrements +302. With the bit set, R7 stays 1 and the decrement is skipped.
                    ctx.R7 = ctx.R4;
                }
L33:
                Scheduler.Cycles += (long)(FetchCycles(34351392, 1, true) + FetchCycles(34351424, 1, true));
                uint res_l470 = ctx.R7;
                ctx.Z = (res_l470 == 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351434, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34351424, 4, true);
                    Scheduler.Cycles += (long)ReadWordCycles(34351724);
                    // R0 = 302 addresses the same halfword that R6 already points to; its nonzero
                    // check was made through R6 just above.
                    ctx.R0 = 302;
                    ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
                    // The halfword was checked nonzero just above, so this decrement cannot wrap
                    // below 0.
                    ctx.R1 = (uint)(ctx.R1 - 1);
                    Memory.Write16((ctx.R5 + ctx.R0), (ushort)ctx.R1);
                }
L34:
                Scheduler.Cycles += (long)FetchCycles(34351424, 3, true);
                // A zero at sp+24 clears bit 3 of the state (L36); a nonzero value keeps it set.
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                uint res_l489 = (uint)(ctx.R0);
                ctx.Z = (res_l489 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351442, true);
                    goto L36;
                }
L35:
                Scheduler.Cycles += (long)FetchCycles(34351424, 1, true);
                Scheduler.Cycles += (long)JumpCycles(34351800, true);
                goto L55;
L36:
                Scheduler.Cycles += (long)FetchCycles(34351424, 7, true);
                ctx.R1 = 75;
                ctx.R1 = ctx.R1 << 2;
                ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R1);
                ctx.R0 = 8u;
                // Clears bit 3 (value 8) of the state halfword.
                ctx.R2 = ctx.R2 & ~ctx.R0;
                Memory.Write16((ctx.R5 + ctx.R1), (ushort)ctx.R2);
                Scheduler.Cycles += (long)JumpCycles(34351800, true);
                goto L55;
L37:
                Scheduler.Cycles += (long)FetchCycles(34351456, 6, true);
                // The L37 path compares the halfword at +302 with the one at +304. When they are
                // equal, the values are refreshed through FUN_020C2390. Otherwise +302 moves one
                // step toward +304 (L44 and L48).
                ctx.R0 = (uint)(ctx.R2 + 4);
                ctx.R3 = Loads.Halfword(ctx.R5 + ctx.R0);
                ctx.R0 = (uint)(ctx.R2 + 2);
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
                uint op1_l507 = (uint)ctx.R1;
                uint op2_l507 = (uint)ctx.R3;
                uint res_l507 = (uint)(op1_l507 - op2_l507);
                // Both halfwords are zero-extended loads, so the compare is between two values
                // from 0 to 65535 and the subtraction cannot overflow a 32-bit register.
                ctx.N = ((int)res_l507 < 0); ctx.Z = (res_l507 == 0); ctx.C = op1_l507 >= op2_l507; ctx.V = ((int)((op1_l507 ^ op2_l507) & (op1_l507 ^ res_l507)) < 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351596, true);
                    goto L44;
                }
                Scheduler.Cycles += (long)(FetchCycles(34351456, 10, true) + FetchCycles(34351488, 1, true));
                // These stack arguments are written again because a run can reach L37 from L9
                // without passing the L27 block that writes them.
                ctx.R0 = (uint)(ctx.R13 + 24);
                Memory.Write32((ctx.R13 + 0), ctx.R0);
                ctx.R0 = (uint)(ctx.R13 + 20);
                Memory.Write32((ctx.R13 + 4), ctx.R0);
                ctx.R0 = (uint)(ctx.R13 + 12);
                Memory.Write32((ctx.R13 + 8), ctx.R0);
                Scheduler.Cycles += (long)ReadWordCycles(34351716);
                // R1 is not set here. It still holds the +302 halfword loaded above, which on this
                // branch equals +304, so FUN_020C2390 gets that shared value.
                ctx.R0 = 35298436u;
                ctx.R2 = (uint)(ctx.R13 + 40);
                ctx.R3 = (uint)(ctx.R13 + 16);
                ctx.R14 = 34351491;
                Scheduler.Cycles += (long)JumpCycles(34349968, true);
                PushActiveCall(34351490); // Call to FUN_020C2390
                Funcs.FUN_020C2390(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351490)) return;
L38:
                Scheduler.Cycles += (long)FetchCycles(34351488, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                uint op1_l519 = (uint)(ctx.R0 - 1);
                ctx.Z = (op1_l519 == 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351498, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34351488, 1, true);
                    ctx.R4 = 1;
                }
L39:
                Scheduler.Cycles += (long)(FetchCycles(34351488, 11, true) + FetchCycles(34351520, 7, true));
                // This copy of the +256 update uses R1 for the offset instead of R6, so R6 keeps
                // its incoming value on the L37 route until L57 sets it.
                ctx.R1 = (uint)(1);
                ctx.R1 = ctx.R1 << 8;
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R1);
                Scheduler.Cycles += (long)ReadWordCycles(34351720);
                ctx.R0 = 4294966783;
                ctx.R2 = ctx.R2 & ctx.R0;
                ctx.R0 = ctx.R4 << 31;
                ctx.R0 = ctx.R0 >> 22;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32((ctx.R5 + ctx.R1), ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                ctx.R0 = (uint)(ctx.R0 + 144);
                Memory.Write32((ctx.R0 + 0), ctx.R1);
                uint op1_l535 = ctx.R5;
                uint op2_l535 = (uint)(0);
                uint res_l535 = (uint)(op1_l535 + op2_l535);
                ctx.N = ((int)res_l535 < 0); ctx.Z = (res_l535 == 0); ctx.C = res_l535 < op1_l535; ctx.V = ((int)((op1_l535 ^ res_l535) & (op2_l535 ^ res_l535)) < 0);
                ctx.R0 = res_l535;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R1 = (uint)(ctx.R13 + 40);
                ctx.R2 = Loads.Word(ctx.R2 + 24);
                uint target_bx_l538 = ctx.R2;
                ctx.R14 = 34351535;
                Scheduler.Cycles += (long)JumpCycles(target_bx_l538, (target_bx_l538 & 1) != 0);
                ctx.R14 = 34351535;
                LookupFunc(target_bx_l538).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(34351534)) return;
L40:
                Scheduler.Cycles += (long)FetchCycles(34351520, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                uint op1_l549 = (uint)ctx.R0;
                uint op2_l549 = (uint)(68);
                uint res_l549 = (uint)(op1_l549 + op2_l549);
                ctx.N = ((int)res_l549 < 0); ctx.Z = (res_l549 == 0); ctx.C = res_l549 < op1_l549; ctx.V = ((int)((op1_l549 ^ res_l549) & (op2_l549 ^ res_l549)) < 0);
                ctx.R0 = res_l549;
                Scheduler.Cycles += (long)JumpCycles(33762012, true);
                ctx.R14 = 34351545;
                PushActiveCall(34351544); // Call to FUN_02032ADC
                Funcs.FUN_02032ADC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351544)) return;
L41:
                Scheduler.Cycles += (long)(FetchCycles(34351520, 4, true) + FetchCycles(34351552, 5, true) + ReadWordCycles(34351708));
                ctx.R0 = 35298424;
                // R4 is set to 1 and cleared below when the global bit is clear, so it ends up
                // equal to that bit. It is passed as R1 to FUN_02032B14 and is the value the L57
                // test reads on this route.
                ctx.R4 = 1;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = (uint)(ctx.R0 + 72);
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R0 = ctx.R0 << 30;
                ctx.R0 = ctx.R0 >> 31;
                uint op1_l562 = ctx.R0;
                uint op2_l562 = (uint)(1);
                uint res_l562 = op1_l562 - op2_l562;
                ctx.Z = (res_l562 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351564, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34351552, 1, true);
                    ctx.R4 = 0;
                }
L42:
                Scheduler.Cycles += (long)FetchCycles(34351552, 6, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 68;
                uint op1_l567 = (uint)ctx.R4;
                uint op2_l567 = (uint)(0);
                uint res_l567 = (uint)(op1_l567 + op2_l567);
                ctx.C = res_l567 < op1_l567; ctx.V = ((int)((op1_l567 ^ res_l567) & (op2_l567 ^ res_l567)) < 0);
                ctx.R1 = res_l567;
                uint res_l569 = (uint)(0);
                ctx.N = ((int)res_l569 < 0); ctx.Z = (res_l569 == 0);
                ctx.R2 = res_l569;
                Scheduler.Cycles += (long)JumpCycles(33762068, true);
                ctx.R14 = 34351577;
                PushActiveCall(34351576); // Call to FUN_02032B14
                Funcs.FUN_02032B14(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351576)) return;
L43:
                Scheduler.Cycles += (long)FetchCycles(34351552, 3, true);
                // sp+24 here is the output of the FUN_020C2390 call at L37. A zero there leaves
                // bit 3 clear and goes straight to L55.
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                uint res_l579 = (uint)(ctx.R0);
                ctx.Z = (res_l579 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351800, true);
                    goto L55;
                }
                Scheduler.Cycles += (long)(FetchCycles(34351552, 1, true) + FetchCycles(34351584, 6, true));
                ctx.R1 = 75;
                ctx.R1 = ctx.R1 << 2;
                ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R1);
                ctx.R0 = (uint)(8);
                // Setting bit 3 sends the next run down the L27 branch rather than L37, as long as
                // the state field is still 0 then.
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16((ctx.R5 + ctx.R1), (ushort)ctx.R0);
                Scheduler.Cycles += (long)JumpCycles(34351800, true);
                goto L55;
L44:
                Scheduler.Cycles += (long)FetchCycles(34351584, 2, true);
                uint op1_l587 = (uint)ctx.R1;
                uint op2_l587 = (uint)ctx.R3;
                // The comparison is unsigned. Equality was already ruled out, so a set carry here
                // means +302 is strictly greater than +304.
                ctx.C = op1_l587 >= op2_l587;
                if (ctx.C)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351648, true);
                    goto L48;
                }
                Scheduler.Cycles += (long)FetchCycles(34351584, 6, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 68;
                // On this route R4 is still 0 from L9, so FUN_02032B14 receives 0 in both R1 and
                // R2.
                ctx.R1 = (uint)ctx.R4;
                uint op1_l589 = (uint)ctx.R4;
                uint op2_l589 = (uint)(0);
                uint res_l589 = (uint)(op1_l589 + op2_l589);
                ctx.N = ((int)res_l589 < 0); ctx.Z = (res_l589 == 0); ctx.C = res_l589 < op1_l589; ctx.V = ((int)((op1_l589 ^ res_l589) & (op2_l589 ^ res_l589)) < 0);
                ctx.R2 = res_l589;
                Scheduler.Cycles += (long)JumpCycles(33762068, true);
                ctx.R14 = 34351613;
                PushActiveCall(34351612); // Call to FUN_02032B14
                Funcs.FUN_02032B14(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351612)) return;
L45:
                Scheduler.Cycles += (long)(FetchCycles(34351584, 2, true) + FetchCycles(34351616, 6, true) + ReadWordCycles(34351708));
                ctx.R0 = 35298424;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = (uint)(ctx.R0 + 72);
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R0 = ctx.R0 << 30;
                ctx.R0 = ctx.R0 >> 31;
                uint op1_l600 = ctx.R0;
                uint op2_l600 = (uint)(1);
                uint res_l600 = op1_l600 - op2_l600;
                ctx.Z = (res_l600 == 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351632, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34351616, 2, true);
                    ctx.R0 = (uint)(1);
                    Scheduler.Cycles += (long)JumpCycles(34351634, true);
                    goto L47;
                }
L46:
                Scheduler.Cycles += (long)FetchCycles(34351616, 1, true);
                // R4 is 0 here, so a clear global bit means R0 = 0 and +302 is not stepped on this
                // run.
                ctx.R0 = ctx.R4;
L47:
                Scheduler.Cycles += (long)FetchCycles(34351616, 2, true);
                uint res_l609 = ctx.R0;
                ctx.Z = (res_l609 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351800, true);
                    goto L55;
                }
                Scheduler.Cycles += (long)(FetchCycles(34351616, 5, true) + ReadWordCycles(34351724));
                ctx.R0 = 302;
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
                // This branch runs only when +302 < +304, and both are 16-bit values, so +302 + 1
                // stays within 65535.
                ctx.R1 = (uint)(ctx.R1 + 1);
                Memory.Write16((ctx.R5 + ctx.R0), (ushort)ctx.R1);
                Scheduler.Cycles += (long)JumpCycles(34351800, true);
                goto L55;
L48:
                Scheduler.Cycles += (long)(FetchCycles(34351648, 16, true) + FetchCycles(34351680, 1, true));
                ctx.R0 = ctx.R1;
                // +302 > +304 ≥ 0 here, so +302 is at least 1 and the decrement cannot wrap.
                ctx.R1 = (uint)ctx.R0 - 1;
                // R2 still holds 300 from the prologue, so R2 + 2 addresses +302 and the
                // decremented value is stored there.
                ctx.R0 = (uint)(ctx.R2 + 2);
                Memory.Write16((ctx.R5 + ctx.R0), (ushort)ctx.R1);
                ctx.R0 = (uint)(ctx.R13 + 24);
                Memory.Write32((ctx.R13 + 0), ctx.R0);
                ctx.R0 = (uint)(ctx.R13 + 20);
                Memory.Write32((ctx.R13 + 4), ctx.R0);
                ctx.R0 = (uint)(ctx.R13 + 12);
                Memory.Write32((ctx.R13 + 8), ctx.R0);
                uint op1_l632 = ctx.R2;
                uint op2_l632 = (uint)(2);
                uint res_l632 = (uint)(op1_l632 + op2_l632);
                ctx.N = ((int)res_l632 < 0); ctx.Z = (res_l632 == 0); ctx.C = res_l632 < op1_l632; ctx.V = ((int)((op1_l632 ^ res_l632) & (op2_l632 ^ res_l632)) < 0);
                ctx.R1 = res_l632;
                // The halfword is read back after the store, so FUN_020C2390 receives the new
                // value: for example 7 when +302 was 8 and +304 was 5.
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R1);
                Scheduler.Cycles += (long)ReadWordCycles(34351716);
                ctx.R0 = 35298436u;
                ctx.R2 = (uint)(ctx.R13 + 40);
                ctx.R3 = (uint)(ctx.R13 + 16);
                ctx.R14 = 34351683;
                Scheduler.Cycles += (long)JumpCycles(34349968, true);
                PushActiveCall(34351682); // Call to FUN_020C2390
                Funcs.FUN_020C2390(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351682)) return;
L49:
                Scheduler.Cycles += (long)FetchCycles(34351680, 3, true);
                // As at L28, R4 becomes 1 only when this call stored exactly 1 at sp+20.
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                uint op1_l645 = (uint)(ctx.R0 - 1);
                ctx.Z = (op1_l645 == 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351690, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34351680, 1, true);
                    ctx.R4 = 1;
                }
L50:
                Scheduler.Cycles += (long)(FetchCycles(34351680, 5, true) + ReadWordCycles(34351720));
                // These lines load the +256 word and the 0xFFFFFDFF mask that L51 applies, so L51
                // does the same bit-9 update as L29 and L39 with R4 from L49.
                ctx.R6 = (uint)(1);
                ctx.R6 = ctx.R6 << 8;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R6);
                ctx.R0 = 4294966783;
                // Falls into the block at L51, which is also a resume and return target, so a
                // branch cost is charged for entering it.
                Scheduler.Cycles += (long)JumpCycles(34351728, true);
L51:
                Scheduler.Cycles += (long)(FetchCycles(34351712, 8, true) + FetchCycles(34351744, 6, true));
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = ctx.R4 << 31;
                ctx.R0 = ctx.R0 >> 22;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32((ctx.R5 + ctx.R6), ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                ctx.R0 = (uint)(ctx.R0 + 144);
                Memory.Write32((ctx.R0 + 0), ctx.R1);
                uint op1_l661 = ctx.R5;
                uint op2_l661 = (uint)(0);
                uint res_l661 = (uint)(op1_l661 + op2_l661);
                ctx.N = ((int)res_l661 < 0); ctx.Z = (res_l661 == 0); ctx.C = res_l661 < op1_l661; ctx.V = ((int)((op1_l661 ^ res_l661) & (op2_l661 ^ res_l661)) < 0);
                ctx.R0 = res_l661;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R1 = (uint)(ctx.R13 + 40);
                ctx.R2 = Loads.Word(ctx.R2 + 24);
                uint target_bx_l664 = ctx.R2;
                ctx.R14 = 34351757;
                Scheduler.Cycles += (long)JumpCycles(target_bx_l664, (target_bx_l664 & 1) != 0);
                ctx.R14 = 34351757;
                LookupFunc(target_bx_l664).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(34351756)) return;
L52:
                Scheduler.Cycles += (long)FetchCycles(34351744, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                uint op1_l679 = (uint)ctx.R0;
                uint op2_l679 = (uint)(68);
                uint res_l679 = (uint)(op1_l679 + op2_l679);
                ctx.N = ((int)res_l679 < 0); ctx.Z = (res_l679 == 0); ctx.C = res_l679 < op1_l679; ctx.V = ((int)((op1_l679 ^ res_l679) & (op2_l679 ^ res_l679)) < 0);
                ctx.R0 = res_l679;
                Scheduler.Cycles += (long)JumpCycles(33762012, true);
                ctx.R14 = 34351767;
                PushActiveCall(34351766); // Call to FUN_02032ADC
                Funcs.FUN_02032ADC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351766)) return;
L53:
                Scheduler.Cycles += (long)(FetchCycles(34351744, 5, true) + FetchCycles(34351776, 2, true));
                ctx.R0 = ctx.R5;
                uint op1_l691 = (uint)ctx.R0;
                uint op2_l691 = (uint)(68);
                uint res_l691 = (uint)(op1_l691 + op2_l691);
                ctx.C = res_l691 < op1_l691; ctx.V = ((int)((op1_l691 ^ res_l691) & (op2_l691 ^ res_l691)) < 0);
                ctx.R0 = res_l691;
                // R1 = 1 and R2 = 0 go to FUN_02032B14, and R4 is set to 1, so the L57 test lets
                // the final calls run when the bits 11–14 field is nonzero.
                ctx.R1 = 1;
                ctx.R2 = 0;
                uint res_l714 = (uint)(1);
                ctx.N = ((int)res_l714 < 0); ctx.Z = (res_l714 == 0);
                ctx.R4 = res_l714;
                Scheduler.Cycles += (long)JumpCycles(33762068, true);
                ctx.R14 = 34351781;
                PushActiveCall(34351780); // Call to FUN_02032B14
                Funcs.FUN_02032B14(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351780)) return;
L54:
                Scheduler.Cycles += (long)FetchCycles(34351776, 3, true);
                // sp+24 here is the output of the FUN_020C2390 call at L48; a zero leaves bit 3
                // clear.
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                uint res_l717 = (uint)(ctx.R0);
                ctx.Z = (res_l717 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351800, true);
                    goto L55;
                }
                Scheduler.Cycles += (long)FetchCycles(34351776, 7, true);
                ctx.R0 = ctx.R6;
                // 256 + 44 = 300. Bit 3 of the state halfword is set when sp+24 is nonzero.
                ctx.R0 = ctx.R0 + 44;
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
                ctx.R0 = (uint)(8);
                // R6 is moved to 300 as well and the store goes through R5 + R6; R0 was only the
                // offset for the load and then the OR operand.
                ctx.R6 = ctx.R6 + 44;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16((ctx.R5 + ctx.R6), (ushort)ctx.R0);
L55:
                Scheduler.Cycles += (long)FetchCycles(34351776, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                // R1 is 1 when sp+20 is zero and 0 otherwise, and is passed with the object to
                // FUN_020BEFB4.
                ctx.R1 = 1;
                uint res_l736 = (uint)(ctx.R0);
                ctx.Z = (res_l736 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351810, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34351808, 1, true);
                    ctx.R1 = 0;
                }
L56:
                Scheduler.Cycles += (long)(FetchCycles(34351808, 3, true) + JumpCycles(34336692, true));
                uint op1_l746 = ctx.R5;
                uint op2_l746 = (uint)(0);
                uint res_l746 = (uint)(op1_l746 + op2_l746);
                ctx.N = ((int)res_l746 < 0); ctx.Z = (res_l746 == 0); ctx.C = res_l746 < op1_l746; ctx.V = ((int)((op1_l746 ^ res_l746) & (op2_l746 ^ res_l746)) < 0);
                ctx.R0 = res_l746;
                ctx.R14 = 34351817;
                PushActiveCall(34351816); // Call to FUN_020BEFB4
                Funcs.FUN_020BEFB4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351816)) return;
L57:
                Scheduler.Cycles += (long)FetchCycles(34351808, 6, true);
                // R6 is set to 256 again because paths arrive at L55 with different values in it,
                // such as 2048 after L21 or 302 after L32.
                ctx.R6 = (uint)(1);
                ctx.R6 = ctx.R6 << 8;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R6);
                // Shifting left 17 then right 28 extracts bits 11–14 of the word at +256. A zero
                // field ends the routine.
                ctx.R0 = ctx.R0 << 17;
                uint res_l757 = (ctx.R0 >> 28);
                ctx.N = ((int)res_l757 < 0); ctx.Z = (res_l757 == 0); ctx.C = (ctx.R0 & 0x8000000u) != 0;
                ctx.R0 = res_l757;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351862, true);
                    goto L59;
                }
                Scheduler.Cycles += (long)FetchCycles(34351808, 2, true);
                // R4 holds the last value its path gave it. It is 0 after L31, the global bit
                // after L41 and 1 after L53. A zero value skips the remaining calls.
                uint op1_l764 = ctx.R4;
                uint op2_l764 = (uint)(0);
                uint res_l764 = (uint)(op1_l764 - op2_l764);
                ctx.N = ((int)res_l764 < 0); ctx.Z = (res_l764 == 0); ctx.C = op1_l764 >= op2_l764; ctx.V = ((int)((op1_l764 ^ op2_l764) & (op1_l764 ^ res_l764)) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351862, true);
                    goto L59;
                }
                Scheduler.Cycles += (long)(FetchCycles(34351808, 4, true) + ReadWordCycles(34351868));
                // FUN_020BF184 is called with a fixed address in R0 and 0 in R1; only the low two
                // bits of its result are used at L58.
                ctx.R0 = 34739496;
                uint op2_l764b = (uint)(0);
                ctx.N = ((int)op2_l764b < 0); ctx.Z = (op2_l764b == 0);
                ctx.R1 = op2_l764b;
                Scheduler.Cycles += (long)JumpCycles(34337156, true); // 0x20BF184
                ctx.R14 = 34351841;
                PushActiveCall(34351840); // Call to FUN_020BF184
                Funcs.FUN_020BF184(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34351840)) return;
L58:
                Scheduler.Cycles += (long)FetchCycles(34351840, 3, true);
                ctx.R1 = 3;
                // The call continues only when the low two bits of FUN_020BF184's result are both
                // clear.
                uint res_l776 = ctx.R0 & ctx.R1;
                ctx.N = ((int)res_l776 < 0); ctx.Z = (res_l776 == 0);
                // A nonzero low pair charges the branch to L59 and skips FUN_0205F0BC.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)JumpCycles(34351862, true);
                }
                else
                {
                    Scheduler.Cycles += (long)FetchCycles(34351840, 8, true);
                    // The +256 word is read again because R0 now holds FUN_020BF184's result. R6
                    // is still 256 from L57, and the field is extracted with the same << 17 >> 28
                    // pair.
                    ctx.R2 = Loads.Word(ctx.R5 + ctx.R6);
                    ctx.R1 = Loads.Word(ctx.R13 + 12);
                    ctx.R2 = ctx.R2 << 17;
                    ctx.R0 = ctx.R13 + 40;
                    uint res_l784 = (ctx.R2 >> 28);
                    ctx.C = (ctx.R2 & 0x8000000u) != 0;
                    ctx.R2 = res_l784;
                    // FUN_0205F0BC receives the buffer at sp+40, the word at sp+12, the bits 11–14
                    // field and 15.
                    uint op2_l784 = (uint)(15);
                    ctx.N = ((int)op2_l784 < 0); ctx.Z = (op2_l784 == 0);
                    ctx.R3 = op2_l784;
                    Scheduler.Cycles += (long)JumpCycles(33943740, true);
                    ctx.R14 = 34351863;
                    PushActiveCall(34351862); // Call to FUN_0205F0BC
                    Funcs.FUN_0205F0BC(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(34351862)) return;
                }
L59:
                uint target_bx_l791;
                {
                    // L59 is reached from the early exits at L0, L7 and L8, from both tests at
                    // L57, from L58 and after FUN_0205F0BC.
                    Scheduler.Cycles += 1 + FetchCycles(34351840, 2, true);
                    // Releases the 52 bytes of locals, then reads back R4–R7 and the saved R14 in
                    // push order.
                    ctx.R13 = ctx.R13 + 52;
                    uint addr_l791 = (uint)ctx.R13;
                    uint addr_l791b = addr_l791;
                    // After these reads R5 and R7 hold the caller's values again, so the object
                    // and buffer pointers are no longer available past this point.
                    ctx.R4 = Memory.Read32(addr_l791b);
                    ctx.R5 = Memory.Read32(addr_l791b + 4);
                    ctx.R6 = Memory.Read32(addr_l791b + 8);
                    ctx.R7 = Memory.Read32(addr_l791b + 12);
                    target_bx_l791 = Memory.Read32(addr_l791b + 16);
                    Scheduler.Cycles -= SequentialSaving(addr_l791b, 5, false);
                    // R13 ends 72 bytes above its value after the prologue: 52 for the locals and
                    // 20 for the five saved words, which gives back the caller's stack pointer.
                    ctx.R13 = addr_l791 + 20;
                    // The return jump cost is charged before deciding where control goes, so it is
                    // counted once on every exit route.
                    Scheduler.Cycles += (long)JumpCycles(target_bx_l791, (target_bx_l791 & 1) != 0);
                    // The usual case: the saved R14 matches the entry return address, ignoring bit
                    // 0, so control returns to the caller.
                    if ((target_bx_l791 & ~1u) == _tail_ra)
                    {
                        // A plain return skips the dispatch and the range check and goes only
                        // through the CPSR update.
                        goto L60;
                    }
                    uint bx_cmp_l791 = target_bx_l791 & ~1u;
                    // A popped target pointing inside this routine is dispatched by binary search
                    // over the label addresses. The thresholds must stay sorted and match the
                    // labels they guard.
                    if (bx_cmp_l791 <= 34351334)
                    {
                        if (bx_cmp_l791 <= 34350984)
                        {
                            if (bx_cmp_l791 <= 34350942)
                            {
                                if (bx_cmp_l791 <= 34350904)
                                {
                                    // Each leaf switch lists only the labels in its range. Return
                                    // points of direct calls, such as the one before L15, are not
                                    // listed, so they drop out of the tree and reach the checks
                                    // below.
                                    switch (bx_cmp_l791)
                                    {
                                        case 34350902: goto L0;
                                        case 34350904: goto L1;
                                    }
                                }
                                else
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34350928: goto L2;
                                        case 34350942: goto L3;
                                    }
                                }
                            }
                            else
                            {
                                if (bx_cmp_l791 <= 34350970)
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34350956: goto L4;
                                        case 34350970: goto L5;
                                    }
                                }
                                else
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34350972: goto L6;
                                        case 34350982: goto L7;
                                        case 34350984: goto L8;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (bx_cmp_l791 <= 34351074)
                            {
                                if (bx_cmp_l791 <= 34351004)
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34350992: goto L9;
                                        case 34351004: goto L10;
                                    }
                                }
                                else
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34351028: goto L11;
                                        case 34351030: goto L12;
                                        case 34351074: goto L13;
                                    }
                                }
                            }
                            else
                            {
                                if (bx_cmp_l791 <= 34351212)
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34351090: goto L14;
                                        case 34351212: goto L23;
                                    }
                                }
                                else
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34351230: goto L24;
                                        case 34351294: goto L27;
                                        case 34351334: goto L29;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (bx_cmp_l791 <= 34351564)
                        {
                            if (bx_cmp_l791 <= 34351440)
                            {
                                if (bx_cmp_l791 <= 34351422)
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34351370: goto L30;
                                        case 34351422: goto L33;
                                    }
                                }
                                else
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34351434: goto L34;
                                        case 34351440: goto L35;
                                    }
                                }
                            }
                            else
                            {
                                if (bx_cmp_l791 <= 34351456)
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34351442: goto L36;
                                        case 34351456: goto L37;
                                    }
                                }
                                else
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34351498: goto L39;
                                        case 34351534: goto L40;
                                        case 34351564: goto L42;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (bx_cmp_l791 <= 34351690)
                            {
                                if (bx_cmp_l791 <= 34351632)
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34351596: goto L44;
                                        case 34351632: goto L46;
                                    }
                                }
                                else
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34351634: goto L47;
                                        case 34351648: goto L48;
                                        case 34351690: goto L50;
                                    }
                                }
                            }
                            else
                            {
                                if (bx_cmp_l791 <= 34351756)
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34351728: goto L51;
                                        case 34351756: goto L52;
                                    }
                                }
                                else
                                {
                                    switch (bx_cmp_l791)
                                    {
                                        case 34351800: goto L55;
                                        case 34351810: goto L56;
                                    }
                                }
                            }
                        }
                    }
                    // 34351862 is above every threshold and is not listed in the last switch, so
                    // the L59 address is tested on its own here.
                    if (bx_cmp_l791 == 34351862)
                    {
                        goto L59;
                    }
                    // Any other address within the 998 bytes starting at 34350874 does not match a
                    // label, so it raises a JumpError. The unsigned subtraction makes lower
                    // addresses wrap to large values and fail the test: 34350870 − 34350874 =
                    // 4294967292.
                    if ((target_bx_l791 & ~1u) - 34350874 < 998)
                    {
                        throw JumpError("FUN_020C2718", 34351864, target_bx_l791);
                    }
                    // A target outside the routine is jumped to indirectly, then handed to
                    // TailJump with the current R14 and the entry return address.
                    uint _ret_ra = ctx.R14;
                    // IndirectJump receives the popped value with bit 0 intact. R14 was read just
                    // before it, so TailJump gets the value R14 held at this point.
                    IndirectJump(ctx, target_bx_l791);
                    // When TailJump returns, control leaves this block and reaches L60, so the
                    // CPSR update runs on this route too.
                    TailJump(ctx, _ret_ra, _tail_ra);
                }
// Bit 5 of CPSR is the Thumb-state bit. It is replaced with bit 0 of the return address, and all
// other bits are kept.
L60:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_bx_l791 & 1u) << 5), 0xFF);
            }
        }
    }
}
