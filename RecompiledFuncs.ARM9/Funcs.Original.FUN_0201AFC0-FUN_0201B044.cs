/*
 * Runs six ARM9 Thumb routines against a shared RecompContext, updating its registers, N/Z/C/V
 * flags and Memory while charging fetch, jump and memory cycles to Scheduler. Each entry first
 * handles scheduler events that are due, then runs its body, then returns by comparing the final
 * return address with the R14 it entered with. FUN_0201B028 writes a 16-byte header holding a tag
 * halfword, a zero halfword, a size word and two zero link words, and FUN_0201AFD0 turns such a
 * header back into a start/end pair. FUN_0201AFEC and FUN_0201B008 splice nodes out and in through
 * their +8 and +12 link words and a two-word pair at R0. FUN_0201B044 builds a header through
 * FUN_0201B028 and stores it in its structure at offset 36. FUN_0201AFC0 feeds the result of
 * FUN_0201AF50 into FUN_0201AEB4. While Recomp is unwinding, a call site either accepts the resume
 * or returns at once, and a later entry with a pending resume jumps straight to that site's label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>0x0201afc0 - sub_0201AFC0</summary>
            public static void FUN_0201AFC0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201AFC0u);
                // The epilogue compares the return address it reads back against this masked entry
                // R14. An exact match is an ordinary return to the caller, and any other value
                // goes through the indirect-jump path.
                uint retLbl0 = ((uint)ctx.R14) & ~1u;  // exit sentinel
                // pending-resume dispatch - landing sites of calls with no static continuation.
                if (Recomp.HasPendingResume)
                {
                    // Resuming at a call site skips the prologue, so the PUSH is not redone. The
                    // frame saved on the earlier pass must still be on the stack, and R4 must
                    // still hold the value it had before the first call.
                    if (Recomp.TakePendingResume(0x0201AFC8u)) goto resume_0x0201AFC8;
                    // After the second call only the POP remains, so R13 must point at the saved
                    // R4 and return address.
                    if (Recomp.TakePendingResume(0x0201AFCEu)) goto resume_0x0201AFCE;
                }
                // The first FetchCycles argument is the 32-byte aligned base of the range the
                // counted instructions lie in. Here that is 4 fetches up to the first call.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201AFC0u, 4, true);
                Recomp.NoteBlock(ctx, 0x0201AFC0u);
                // Events are handled only once the accumulated cycle count reaches
                // Scheduler.NextEvent. The same check opens every function in this file.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201AFC0u);
                {
                    // PUSH r4,r14 (+2)
                    uint op16 = ctx.R13, base20 = op16 - (uint)4 * 2;
                    // R4 goes to the lower word and the return address to the higher one, the
                    // order the POP reads them back in. R13 is lowered only after both stores.
                    Memory.Write32(base20, ctx.R4);
                    Memory.Write32(base20 + (uint)4 * 1, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(base20, 2, true);
                    ctx.R13 = op16 - (uint)4 * 2;
                }
                {
                    // ADD r4, r0, #0
                    uint op17 = ctx.R0;
                    // An add of zero acts as a move that sets flags. Because rt19 equals op17, C
                    // and V always end false while N and Z follow the value: for R0 = 0x80000000,
                    // N is true and Z, C and V are false.
                    uint op18 = 0;
                    uint rt19 = op17 + op18;
                    ctx.N = (int)rt19 < 0;
                    ctx.Z = rt19 == 0;
                    ctx.C = rt19 < op17;
                    ctx.V = (int)((op17 ^ rt19) & (op18 ^ rt19)) < 0;
                    // R4 keeps the incoming R0 across the first call so that it can be handed to
                    // the second call as R1.
                    ctx.R4 = rt19;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AF50u, true);
                // R14 is set to the call site plus 1, with bit 0 marking a Thumb return.
                // PushActiveCall registers 0x0201AFC8 so TryResumeAt can match it while unwinding.
                // FUN_0201AF50 receives R0 unchanged.
                ctx.R14 = 0x0201AFC9u; Recomp.PushActiveCall(0x0201AFC8u); ARM9.Funcs.FUN_0201AF50(ctx); Recomp.PopActiveCall();
                // When TryResumeAt accepts this site, execution falls through to the label below,
                // the same way it does after a normal return.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201AFC8u)) return;  // keep unwinding to the resume point's handler.
resume_0x0201AFC8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201AFC0u, 3, true);
                {
                    // ADD r1, r4, #0
                    uint op21 = ctx.R4;
                    uint op22 = 0;
                    uint rt23 = op21 + op22;
                    ctx.N = (int)rt23 < 0;
                    ctx.Z = rt23 == 0;
                    ctx.C = rt23 < op21;
                    ctx.V = (int)((op21 ^ rt23) & (op22 ^ rt23)) < 0;
                    // R0 still holds whatever FUN_0201AF50 left in it, so FUN_0201AEB4 receives
                    // that result in R0 and the saved original R0 in R1.
                    ctx.R1 = rt23;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEB4u, true);
                ctx.R14 = 0x0201AFCFu; Recomp.PushActiveCall(0x0201AFCEu); ARM9.Funcs.FUN_0201AEB4(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201AFCEu)) return;  // keep unwinding to the resume point's handler.
resume_0x0201AFCE:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201AFC0u, 1, true);
                uint lastRd29;
                {
                    // POP r4 (+2)
                    uint ea27 = ctx.R13, eaBase28 = ea27;
                    // Reads back in push order. The saved return address goes to lastRd29, not
                    // R14, because it is loaded straight into the program counter.
                    ctx.R4 = Memory.Read32(eaBase28);
                    lastRd29 = Memory.Read32(eaBase28 + (uint)4 * 1);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(eaBase28, 1 + 1, false);
                    ctx.R13 = ea27 + (uint)4 * (1 + 1);

                    // r15 <- lastRd29
                    Scheduler.Cycles += CPUTiming.JumpCycles(lastRd29, (lastRd29 & 1) != 0);
                    // Any value other than the sentinel means the stack held a different return
                    // address than the caller supplied.
                    if ((lastRd29 & ~1u) != retLbl0)
                    {
                        uint retDest30 = ctx.R14;
                        // The unsigned subtraction tests 0x0201AFC2 <= target < 0x0201AFD0 in one
                        // compare, because targets below the base wrap to huge values. This
                        // function has no switch over its own labels, so a target such as
                        // 0x0201AFC8, which gives 6, raises JumpError.
                        if ((lastRd29 & ~1u) - 0x0201AFC2u < 14u) throw Recomp.JumpError("FUN_0201AFC0", 0x0201AFCEu, lastRd29);
                        Recomp.IndirectJump(ctx, lastRd29);
                        // After IndirectJump runs the foreign target, TailJump receives the R14
                        // value captured before that jump together with the entry sentinel.
                        Recomp.TailJump(ctx, retDest30, retLbl0);
                    }
                }
                // The Thumb bit (bit 5) of CPSR is set from bit 0 of the return address. Only the
                // low byte of CPSR is written.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((lastRd29 & 1u) << 5), /*cpsrMask*/0xff);
            }

            /// <summary>0x0201afd0 - sub_0201AFD0</summary>
            public static void FUN_0201AFD0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201AFD0u);
                uint retLbl0 = ((uint)ctx.R14) & ~1u;  // exit sentinel
                // The body has no branches, so all 13 fetches are charged up front: 8 at
                // 0x0201AFD0 to 0x0201AFDE in the block based at 0x0201AFC0, and 5 at 0x0201AFE0
                // to 0x0201AFE8.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201AFC0u, 8, true) + CPUTiming.FetchCycles(0x0201AFE0u, 5, true);
                Recomp.NoteBlock(ctx, 0x0201AFD0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201AFD0u);
                // R1 points at a header laid out the way FUN_0201B028 writes it. The zero-extended
                // halfword at +2 supplies an offset in its bits 8 to 14.
                ctx.R2 = Loads.Halfword(ctx.R1 + (uint)2 * 1);

                // asr r3, r2, #8
                {
                    // ASR r3, r2, #8 (register)
                    uint op31 = ctx.R2;
                    uint op32 = 8;
                    // Because the halfword is zero-extended, this arithmetic shift behaves like a
                    // logical one: 0x8312 gives 0x83.
                    uint rt33 = (uint)((int)op31 >> (int)(((byte)(op32 & 0x1f))));
                    ctx.N = (int)rt33 < 0;
                    ctx.Z = rt33 == 0;
                    // For a shift of 8 the carry is bit 7 of the input, the last bit shifted out.
                    // 0x8312 leaves C false, and 0x0A85 sets it.
                    ctx.C = ((uint)(byte)(((byte)(op32 & 0x1f))-1) < 32) ? (((int)op31 >> ((byte)(op32 & 0x1f))-1)&1)!=0 : ((int)op31 < 0);
                    ctx.R3 = rt33;
                }

                // mov r2, #0x7f
                {
                    // MOV r2, #127
                    uint rt34 = 127;
                    ctx.N = (int)rt34 < 0;
                    ctx.Z = rt34 == 0;
                    ctx.R2 = rt34;
                }

                // and r2, r3
                {
                    // AND r2, r3
                    uint op35 = ctx.R2; uint op36 = ctx.R3;
                    // Masking with 0x7f keeps bits 8 to 14 of the halfword, so 0x8312 yields 3 and
                    // 0x0A05 yields 10.
                    uint rt37 = op35 & op36;
                    ctx.N = (int)rt37 < 0; ctx.Z = rt37 == 0;
                    ctx.R2 = rt37;
                }

                // lsl r2, r2, #16
                {
                    // LSL r2, r2, #16
                    uint op38 = 16;
                    // The LSL and LSR by 16 together clear the top 16 bits. After the 0x7f mask
                    // they leave the value unchanged.
                    uint rt39 = ((uint)ctx.R2) << (int)(((byte)(op38 & 0x1f)));
                    ctx.N = (int)rt39 < 0;
                    ctx.Z = rt39 == 0;
                    ctx.R2 = rt39;
                }

                // lsr r2, r2, #16
                {
                    // LSR r2, r2, #16
                    uint op40 = 16;
                    uint rt41 = ((uint)ctx.R2) >> (int)(((byte)(op40 & 0x1f)));
                    ctx.N = (int)rt41 < 0;
                    ctx.Z = rt41 == 0;
                    ctx.R2 = rt41;
                }

                // sub r2, r1, r2
                {
                    // SUB r2, r1, r2
                    uint op42 = ctx.R1; uint op43 = ctx.R2;
                    // First output is the header address minus that offset. For example,
                    // 0x02100040 with offset 3 gives 0x0210003D. A header from FUN_0201B028 has
                    // zero at +2, so the result is the header address itself.
                    uint rt44 = op42 - op43;
                    ctx.N = (int)rt44 < 0; ctx.Z = rt44 == 0;
                    ctx.C = op42 >= op43;
                    ctx.V = (int)((op42 ^ rt44) & (op43 ^ rt44)) < 0;
                    ctx.R2 = rt44;
                }

                // str r2, [r0]
                Memory.Write32(ctx.R0, ctx.R2);
                // The word at +4 is the size FUN_0201B028 stores. The second output is header + 16
                // + size: a header at 0x02100000 with size 0xF0 gives 0x02100100, which recovers
                // the pair FUN_0201B028 was given.
                ctx.R2 = Loads.Word(ctx.R1 + (uint)4 * 1);
                ctx.R1 = ctx.R1 + 16;
                {
                    // ADD r1, r2, r1
                    uint op45 = ctx.R2; uint op46 = ctx.R1;
                    uint rt47 = op45 + op46;
                    ctx.N = (int)rt47 < 0; ctx.Z = rt47 == 0;
                    ctx.C = rt47 < op45;
                    ctx.V = (int)((op45 ^ rt47) & (op46 ^ rt47)) < 0;
                    ctx.R1 = rt47;
                }
                Memory.Write32(ctx.R0 + (uint)4 * 1, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                // Of the calls made before this point, only HandleEvents receives ctx, and nothing
                // in the body writes R14. The mismatch path therefore runs only if R14 changed
                // during HandleEvents.
                if ((ctx.R14 & ~1u) != retLbl0)
                {
                    uint retDest48 = ctx.R14;
                    // Tests 0x0201AFD2 <= target < 0x0201AFEA. A return into this body raises
                    // JumpError, since the body has no labels to land on.
                    if ((ctx.R14 & ~1u) - 0x0201AFD2u < 24u) throw Recomp.JumpError("FUN_0201AFD0", 0x0201AFE8u, ctx.R14);
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, retDest48, retLbl0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), /*cpsrMask*/0xff);
            }

            /// <summary>0x0201afec - sub_0201AFEC</summary>
            public static void FUN_0201AFEC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201AFECu);
                uint retLbl0 = ((uint)ctx.R14) & ~1u;  // exit sentinel
                // pending-resume dispatch - landing sites of calls with no static continuation.
                if (Recomp.HasPendingResume)
                {
                    // These four labels are the function's branch targets. Entering at one of them
                    // mid-way requires R1 and R2 to already hold the two link words loaded just
                    // below.
                    if (Recomp.TakePendingResume(0x0201AFF8u)) goto resume_0x0201AFF8;
                    if (Recomp.TakePendingResume(0x0201AFFAu)) goto resume_0x0201AFFA;
                    if (Recomp.TakePendingResume(0x0201B002u)) goto resume_0x0201B002;
                    if (Recomp.TakePendingResume(0x0201B004u)) goto resume_0x0201B004;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201AFE0u, 4, true);
                Recomp.NoteBlock(ctx, 0x0201AFECu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201AFECu);
                // R1 is the node being removed, and its words at +8 and +12 become R2 and R1. R0
                // points at a pair: word +0 is written when the +8 link is zero, and word +4 when
                // the +12 link is zero.
                ctx.R2 = Loads.Word(ctx.R1 + (uint)4 * 2);
                ctx.R1 = Loads.Word(ctx.R1 + (uint)4 * 3);

                // cmp r2, #0
                {
                    // CMP r2, #0
                    uint rt49 = ctx.R2; uint op51 = 0;
                    uint rt52 = rt49 - 0u;
                    ctx.N = (int)rt52 < 0;
                    ctx.Z = rt52 == 0;
                    // Comparing with zero always sets C and clears V, so only Z steers the branch
                    // that follows.
                    ctx.C = rt49 >= 0u;
                    ctx.V = (int)((rt49 ^ rt52) & (op51 ^ rt52)) < 0;
                }
                // A zero +8 link means no neighbour points at the node through its +12 word, so
                // [R0] receives the node's +12 link instead. Otherwise the +8 neighbour's own +12
                // word receives it.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AFF8u, true);
                    goto resume_0x0201AFF8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201AFE0u, 2, true);

                // str r1, [r2, #0xc]
                Memory.Write32(ctx.R2 + (uint)4 * 3, ctx.R1);
                // Jumps past the [R0] store, which belongs only to the zero-link path.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AFFAu, true);
                goto resume_0x0201AFFA;
resume_0x0201AFF8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201AFE0u, 1, true);
                Memory.Write32(ctx.R0, ctx.R1);

            // cmp r1, #0
resume_0x0201AFFA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201AFE0u, 2, true);
                {
                    // CMP r1, #0
                    uint rt55 = ctx.R1; uint op57 = 0;
                    uint rt58 = rt55 - 0u;
                    ctx.N = (int)rt58 < 0;
                    ctx.Z = rt58 == 0;
                    ctx.C = rt55 >= 0u;
                    ctx.V = (int)((rt55 ^ rt58) & (op57 ^ rt58)) < 0;
                }
                // Symmetrically, a zero +12 link makes [R0+4] take the +8 link; otherwise the +12
                // neighbour's +8 word gets it. For example, with +8 = A and +12 = 0, A's +12 word
                // becomes 0 and [R0+4] becomes A. The node's own link words are left as they were.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B002u, true);
                    goto resume_0x0201B002;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201AFE0u, 1, true) + CPUTiming.FetchCycles(0x0201B000u, 1, true);

                // str r2, [r1, #8]
                Memory.Write32(ctx.R1 + (uint)4 * 2, ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B004u, true);
                goto resume_0x0201B004;
resume_0x0201B002:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B000u, 1, true);

                // str r2, [r0, #4]
                Memory.Write32(ctx.R0 + (uint)4 * 1, ctx.R2);

            // add r0, r2, #0
resume_0x0201B004:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B000u, 2, true);
                {
                    // ADD r0, r2, #0
                    uint op59 = ctx.R2; uint op61 = 0;
                    uint rt62 = op59 + op61;
                    ctx.N = (int)rt62 < 0; ctx.Z = rt62 == 0;
                    ctx.C = rt62 < op59;
                    ctx.V = (int)((op59 ^ rt62) & (op61 ^ rt62)) < 0;
                    // Returns the node's former +8 link in R0, which is zero when that link was
                    // zero.
                    ctx.R0 = rt62;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != retLbl0)
                {
                    // a return into this function's own body lands on its label.
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x0201AFF8u: goto resume_0x0201AFF8;
                        case 0x0201AFFAu: goto resume_0x0201AFFA;
                        case 0x0201B002u: goto resume_0x0201B002;
                        case 0x0201B004u: goto resume_0x0201B004;
                    }
                    uint retDest60 = ctx.R14;
                    // Any target outside the four labels but inside 0x0201AFEE to 0x0201B007
                    // raises JumpError. 26 bytes is the span from there to the next function's
                    // entry.
                    if ((ctx.R14 & ~1u) - 0x0201AFEEu < 26u) throw Recomp.JumpError("FUN_0201AFEC", 0x0201B006u, ctx.R14);
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, retDest60, retLbl0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), /*cpsrMask*/0xff);
            }

            /// <summary>0x0201b008 - sub_0201B008</summary>
            public static void FUN_0201B008(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201B008u);
                uint retLbl0 = ((uint)ctx.R14) & ~1u;  // exit sentinel
                // pending-resume dispatch - landing sites of calls with no static continuation.
                if (Recomp.HasPendingResume)
                {
                    // A resume at 0x0201B018 expects R3 to already hold the word to be written
                    // into R1+12, and R0 and R1 to still hold the pair and the node.
                    if (Recomp.TakePendingResume(0x0201B014u)) goto resume_0x0201B014;
                    if (Recomp.TakePendingResume(0x0201B018u)) goto resume_0x0201B018;
                    if (Recomp.TakePendingResume(0x0201B022u)) goto resume_0x0201B022;
                    if (Recomp.TakePendingResume(0x0201B024u)) goto resume_0x0201B024;
                }
                // R1 is the node to insert and R2 the node to place it after, or zero to place it
                // first. The new node's +8 word is set to R2 on every path.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B000u, 3, true);
                Recomp.NoteBlock(ctx, 0x0201B008u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201B008u);

                // str r2, [r1, #8]
                Memory.Write32(ctx.R1 + (uint)4 * 2, ctx.R2);

                // cmp r2, #0
                {
                    // CMP r2, #0
                    uint rt63 = ctx.R2; uint op65 = 0;
                    uint rt66 = rt63 - 0u;
                    ctx.N = (int)rt66 < 0;
                    ctx.Z = rt66 == 0;
                    ctx.C = rt63 >= 0u;
                    ctx.V = (int)((rt63 ^ rt66) & (op65 ^ rt66)) < 0;
                }
                // With R2 zero, the old [R0] word becomes the following node and [R0] is pointed
                // at R1. Otherwise R2's +12 word is exchanged the same way.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B014u, true);
                    goto resume_0x0201B014;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B000u, 3, true);

                // ldr r3, [r2, #0xc]
                ctx.R3 = Loads.Word(ctx.R2 + (uint)4 * 3);

                // str r1, [r2, #0xc]
                Memory.Write32(ctx.R2 + (uint)4 * 3, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B018u, true);
                goto resume_0x0201B018;

            // ldr r3, [r0]
resume_0x0201B014:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B000u, 2, true);
                // The old word is read before [R0] is overwritten. Reversing these two steps would
                // store R1 into the new node's own +12 link.
                ctx.R3 = Loads.Word(ctx.R0);

                // str r1, [r0]
                Memory.Write32(ctx.R0, ctx.R1);

            // str r3, [r1, #0xc]
resume_0x0201B018:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B000u, 3, true);
                // R3 is the node that now follows R1, or zero, and the new node's +12 word points
                // at it.
                Memory.Write32(ctx.R1 + (uint)4 * 3, ctx.R3);

                // cmp r3, #0
                {
                    // CMP r3, #0
                    uint rt67 = ctx.R3; uint op69 = 0;
                    uint rt70 = rt67 - 0u;
                    ctx.N = (int)rt70 < 0;
                    ctx.Z = rt70 == 0;
                    ctx.C = rt67 >= 0u;
                    ctx.V = (int)((rt67 ^ rt70) & (op69 ^ rt70)) < 0;
                }
                // If nothing follows, [R0+4] becomes R1; otherwise R3's +8 word points back to R1.
                // For example, inserting N with R2 = 0 into a pair with [R0] = 0 gives [R0] = N,
                // N+8 = 0, N+12 = 0 and [R0+4] = N.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B022u, true);
                    goto resume_0x0201B022;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B000u, 1, true) + CPUTiming.FetchCycles(0x0201B020u, 1, true);

                // str r1, [r3, #8]
                Memory.Write32(ctx.R3 + (uint)4 * 2, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B024u, true);
                goto resume_0x0201B024;

            // str r1, [r0, #4]
resume_0x0201B022:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B020u, 1, true);
                Memory.Write32(ctx.R0 + (uint)4 * 1, ctx.R1);

            // add r0, r1, #0
resume_0x0201B024:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B020u, 2, true);
                {
                    // ADD r0, r1, #0
                    uint op72 = ctx.R1; uint op73 = 0;
                    uint rt74 = op72 + op73;
                    ctx.N = (int)rt74 < 0; ctx.Z = rt74 == 0;
                    ctx.C = rt74 < op72;
                    ctx.V = (int)((op72 ^ rt74) & (op73 ^ rt74)) < 0;
                    // Returns the inserted node in R0.
                    ctx.R0 = rt74;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != retLbl0)
                {
                    // a return into this function's own body lands on its label.
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x0201B014u: goto resume_0x0201B014;
                        case 0x0201B018u: goto resume_0x0201B018;
                        case 0x0201B022u: goto resume_0x0201B022;
                        case 0x0201B024u: goto resume_0x0201B024;
                    }
                    uint retDest71 = ctx.R14;
                    // Targets other than the four labels that fall in 0x0201B00A to 0x0201B027
                    // raise JumpError.
                    if ((ctx.R14 & ~1u) - 0x0201B00Au < 30u) throw Recomp.JumpError("FUN_0201B008", 0x0201B026u, ctx.R14);
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, retDest71, retLbl0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), /*cpsrMask*/0xff);
            }

            /// <summary>0x0201b028 - sub_0201B028</summary>
            public static void FUN_0201B028(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201B028u);
                uint retLbl0 = ((uint)ctx.R14) & ~1u;  // exit sentinel
                // Charges 13 fetches up front: 12 at 0x0201B028 to 0x0201B03E and 1 at 0x0201B040,
                // since the body has no branches.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B020u, 12, true) + CPUTiming.FetchCycles(0x0201B040u, 1, true);
                Recomp.NoteBlock(ctx, 0x0201B028u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201B028u);
                // R0 points at a two-word pair. The first word is where the 16-byte header is
                // written, and the second is the end address used to size it.
                ctx.R3 = Loads.Word(ctx.R0);
                ctx.R2 = 0;
                {
                    // STRH r1, [r3]
                    uint val73 = ctx.R1;
                    // Only the low 16 bits of R1 are kept, as the header's first halfword.
                    Memory.Write16(ctx.R3, (ushort)(val73));
                }
                ctx.R1 = Loads.Word(ctx.R0 + (uint)4 * 1);
                ctx.R0 = ctx.R3;

                // add r0, #0x10
                {
                    // ADD r0, #16
                    uint op74 = ctx.R0; uint op75 = 16;
                    uint rt76 = op74 + op75;
                    ctx.N = (int)rt76 < 0; ctx.Z = rt76 == 0;
                    ctx.C = rt76 < op74;
                    ctx.V = (int)((op74 ^ rt76) & (op75 ^ rt76)) < 0;
                    ctx.R0 = rt76;
                }
                {
                    // STRH r2, [r3, #2]
                    uint val77 = ctx.R2;
                    // Zeroes the halfword at +2, which FUN_0201AFD0 reads bits 8 to 14 of as an
                    // offset, so a fresh header yields offset 0.
                    Memory.Write16(ctx.R3 + (uint)2 * 1, (ushort)(val77));
                }

                // sub r0, r1, r0
                {
                    // SUB r0, r1, r0
                    uint op78 = ctx.R1; uint op79 = ctx.R0;
                    // Size = end - (header + 16). A header at 0x02100000 with end 0x02100100 gives
                    // 0xF0. An end below header + 16 wraps to a large unsigned value and leaves C
                    // false.
                    uint rt80 = op78 - op79;
                    ctx.N = (int)rt80 < 0; ctx.Z = rt80 == 0;
                    ctx.C = op78 >= op79;
                    ctx.V = (int)((op78 ^ rt80) & (op79 ^ rt80)) < 0;
                    ctx.R0 = rt80;
                }

                // str r0, [r3, #4]
                Memory.Write32(ctx.R3 + (uint)4 * 1, ctx.R0);
                // Both link words at +8 and +12 start at zero, the value FUN_0201AFEC and
                // FUN_0201B008 test for when deciding to use the pair at R0 instead of a
                // neighbour.
                Memory.Write32(ctx.R3 + (uint)4 * 2, ctx.R2);

                // str r2, [r3, #0xc]
                Memory.Write32(ctx.R3 + (uint)4 * 3, ctx.R2);

                // add r0, r3, #0
                {
                    // ADD r0, r3, #0
                    uint op81 = ctx.R3; uint op82 = 0;
                    uint rt83 = op81 + op82;
                    ctx.N = (int)rt83 < 0; ctx.Z = rt83 == 0;
                    ctx.C = rt83 < op81;
                    ctx.V = (int)((op81 ^ rt83) & (op82 ^ rt83)) < 0;
                    // Returns the header address in R0.
                    ctx.R0 = rt83;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != retLbl0)
                {
                    uint retDest84 = ctx.R14;
                    // Tests 0x0201B02A <= target < 0x0201B042; a return into this straight-line
                    // body raises JumpError.
                    if ((ctx.R14 & ~1u) - 0x0201B02Au < 24u) throw Recomp.JumpError("FUN_0201B028", 0x0201B040u, ctx.R14);
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, retDest84, retLbl0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), /*cpsrMask*/0xff);
            }

            /// <summary>0x0201b044 - sub_0201B044</summary>
            public static void FUN_0201B044(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201B044u);
                uint retLbl0 = ((uint)ctx.R14) & ~1u;  // exit sentinel
                // pending-resume dispatch - landing sites of calls with no static continuation.
                if (Recomp.HasPendingResume)
                {
                    // A resume at 0x0201B07A skips the prologue and the argument setup. R4, R5, R6
                    // and the 12-byte stack area must still be as they were before the second
                    // call.
                    if (Recomp.TakePendingResume(0x0201B05Cu)) goto resume_0x0201B05C;
                    if (Recomp.TakePendingResume(0x0201B07Au)) goto resume_0x0201B07A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B040u, 12, true);
                Recomp.NoteBlock(ctx, 0x0201B044u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201B044u);
                {
                    // PUSH r3-r6,r14 (+5)
                    uint op85 = ctx.R13, base89 = op85 - (uint)4 * 5;
                    // R3 goes lowest and the return address highest, the layout the closing POP
                    // reads back.
                    Memory.Write32(base89, ctx.R3);
                    Memory.Write32(base89 + (uint)4 * 1, ctx.R4);
                    Memory.Write32(base89 + (uint)4 * 2, ctx.R5);
                    Memory.Write32(base89 + (uint)4 * 3, ctx.R6);
                    Memory.Write32(base89 + (uint)4 * 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(base89, 0 + 5, true);
                    ctx.R13 = op85 - (uint)4 * (5 + 0);
                }
                // R5 keeps the incoming R0 as the structure base. R4 = R5 + 36 is the block filled
                // in after the second call.
                ctx.R5 = ctx.R0;

                // mov r4, r5
                {
                    // MOV r4, r5 (register)
                    uint rt90 = ctx.R5;
                    ctx.N = (int)rt90 < 0;
                    ctx.Z = rt90 == 0;
                    ctx.R4 = rt90;
                }

                // add r4, #0x24
                {
                    // ADD r4, #36
                    uint op91 = ctx.R4; uint op92 = 36;
                    uint rt93 = op91 + op92;
                    ctx.N = (int)rt93 < 0; ctx.Z = rt93 == 0;
                    ctx.C = rt93 < op91;
                    ctx.V = (int)((op91 ^ rt93) & (op92 ^ rt93)) < 0;
                    ctx.R4 = rt93;
                }

                // mov r3, r1
                {
                    // MOV r3, r1 (register)
                    uint rt95 = ctx.R1;
                    ctx.N = (int)rt95 < 0;
                    ctx.Z = rt95 == 0;
                    ctx.R3 = rt95;
                }

                // sub sp, #0xc
                {
                    // SUB sp, #12
                    uint op96 = ctx.R13; uint op97 = 12;
                    // Reserves 12 bytes below the saved registers. [sp] passes the incoming R2 on
                    // the stack, and [sp+4] and [sp+8] later form the pair given to FUN_0201B028.
                    uint rt98 = op96 - op97;
                    ctx.N = (int)rt98 < 0; ctx.Z = rt98 == 0;
                    ctx.C = op96 >= op97;
                    ctx.V = (int)((op96 ^ rt98) & (op97 ^ rt98)) < 0;
                    ctx.R13 = rt98;
                }

                // str r2, [sp]
                Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R4;
                // Charges a word read at 0x0201B088, while R1 is loaded with a fixed constant.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201B088u);
                ctx.R1 = 0x45585048u;
                {
                    // ADD r2, #20
                    uint op99 = ctx.R2; uint op100 = 20;
                    uint rt101 = op99 + op100;
                    ctx.N = (int)rt101 < 0; ctx.Z = rt101 == 0;
                    ctx.C = rt101 < op99;
                    ctx.V = (int)((op99 ^ rt101) & (op100 ^ rt101)) < 0;
                    ctx.R2 = rt101;
                }
                // FUN_0201AF6C receives the structure base in R0, a constant in R1, R5 + 56 (R4 +
                // 20) in R2, the incoming R1 in R3, and the incoming R2 at [sp].
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AF6Cu, true);
                ctx.R14 = 0x0201B05Du; Recomp.PushActiveCall(0x0201B05Cu); ARM9.Funcs.FUN_0201AF6C(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B05Cu)) return;  // keep unwinding to the resume point's handler.
resume_0x0201B05C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B040u, 2, true) + CPUTiming.FetchCycles(0x0201B060u, 13, true);

                // mov r6, #0
                {
                    // MOV r6, #0
                    uint rt102 = 0;
                    ctx.N = (int)rt102 < 0;
                    ctx.Z = rt102 == 0;
                    ctx.R6 = rt102;
                }
                {
                    // STRH r6, [r4, #0x12]
                    uint val104 = ctx.R6;
                    Memory.Write16(ctx.R4 + 18, (ushort)(val104));
                }
                // The halfword at R4 + 18 is zeroed, read back, ANDed with 65534 to clear bit 0,
                // and stored again at the same place.
                ctx.R1 = Loads.Halfword(ctx.R4 + 18);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201B08Cu);
                ctx.R0 = 65534;
                {
                    // STRH r6, [r4, #0x10]
                    uint val105 = ctx.R6;
                    Memory.Write16(ctx.R4 + 16, (ushort)(val105));
                }
                {
                    // AND r0, r1
                    uint op106 = ctx.R0; uint op107 = ctx.R1;
                    uint rt108 = op106 & op107;
                    ctx.N = (int)rt108 < 0; ctx.Z = rt108 == 0;
                    ctx.R0 = rt108;
                }
                {
                    // STRH r0, [r4, #0x12]
                    uint val109 = ctx.R0;
                    Memory.Write16(ctx.R4 + 18, (ushort)(val109));
                }
                // The words at R5 + 24 and R5 + 28 are copied to [sp+4] and [sp+8], so R0 = sp + 4
                // points FUN_0201B028 at a header address and an end address. R1 supplies 0x4652
                // as the header's first halfword.
                ctx.R0 = Loads.Word(ctx.R5 + (uint)4 * 6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201B090u);
                ctx.R1 = 0x4652;
                {
                    // STR r0, [sp, #4]
                    uint val111 = ctx.R0;
                    Memory.Write32(ctx.R13 + (uint)4 * 1, val111);
                }
                ctx.R0 = Loads.Word(ctx.R5 + (uint)4 * 7);
                {
                    // STR r0, [sp, #8]
                    uint val112 = ctx.R0;
                    Memory.Write32(ctx.R13 + (uint)4 * 2, val112);
                }
                ctx.R0 = ctx.R13 + (uint)4 * 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B028u, true);
                // FUN_0201B028 returns the new header's address in R0, which the stores below rely
                // on.
                ctx.R14 = 0x0201B07Bu; Recomp.PushActiveCall(0x0201B07Au); ARM9.Funcs.FUN_0201B028(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B07Au)) return;  // keep unwinding to the resume point's handler.
resume_0x0201B07A:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B060u, 3, true) + CPUTiming.FetchCycles(0x0201B080u, 4, true);

                // str r0, [r5, #0x24]
                Memory.Write32(ctx.R5 + 36, ctx.R0);
                // R5 + 36 (equal to R4) and R4 + 4 both receive the header address, so the pair at
                // R4 holds it as both its words. This is the two-word layout FUN_0201AFEC and
                // FUN_0201B008 update through R0 and R0 + 4. The next two stores clear R4 + 8 and
                // R4 + 12.
                Memory.Write32(ctx.R4 + (uint)4 * 1, ctx.R0);

                // str r6, [r4, #8]
                Memory.Write32(ctx.R4 + (uint)4 * 2, ctx.R6);

                // str r6, [r4, #0xc]
                Memory.Write32(ctx.R4 + (uint)4 * 3, ctx.R6);

                // add r0, r5, #0
                {
                    // ADD r0, r5, #0
                    uint op113 = ctx.R5; uint op114 = 0;
                    uint rt113 = op113 + op114;
                    ctx.N = (int)rt113 < 0; ctx.Z = rt113 == 0;
                    ctx.C = rt113 < op113;
                    ctx.V = (int)((op113 ^ rt113) & (op114 ^ rt113)) < 0;
                    // Returns the structure base in R0.
                    ctx.R0 = rt113;
                }

                // add sp, #0xc
                ctx.R13 = ctx.R13 + 12;
                // The 12-byte area has already been released, so R13 again points at the saved R3
                // for the POP.
                uint lastRd120;
                {
                    // POP r3-r6,r14 (+5)
                    uint op118 = ctx.R13, base119 = op118;
                    ctx.R3 = Memory.Read32(base119);
                    ctx.R4 = Memory.Read32(base119 + (uint)4 * 1);
                    ctx.R5 = Memory.Read32(base119 + (uint)4 * 2);
                    ctx.R6 = Memory.Read32(base119 + (uint)4 * 3);
                    // The saved return address goes to lastRd120; R14 is not restored from the
                    // stack.
                    lastRd120 = Memory.Read32(base119 + (uint)4 * 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(base119, 0 + 5, false);
                    ctx.R13 = op118 + (uint)4 * (5 + 0);

                    // r15 <- lastRd120
                    Scheduler.Cycles += CPUTiming.JumpCycles(lastRd120, (lastRd120 & 1) != 0);
                    if ((lastRd120 & ~1u) != retLbl0)
                    {
                        uint retDest121 = ctx.R14;
                        // Tests 0x0201B046 <= target < 0x0201B094, which raises JumpError for any
                        // target in this function's body or the words that follow it.
                        if ((lastRd120 & ~1u) - 0x0201B046u < 78u) throw Recomp.JumpError("FUN_0201B044", 0x0201B086u, lastRd120);
                        Recomp.IndirectJump(ctx, lastRd120);
                        Recomp.TailJump(ctx, retDest121, retLbl0);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((lastRd120 & 1u) << 5), /*cpsrMask*/0xff);
            }
        }
    }
}
