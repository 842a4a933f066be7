/*
 * Runs the Thumb routine at 0x02074B48 against the emulated ARM9 state in ctx, charging cycle
 * costs to the scheduler block by block. It saves r3 to r7 and lr, then splits on whether r0 is
 * zero. The zero path makes one virtual call through a pointer chain rooted at 0x02121CF4 and
 * returns. The non-zero path calls FUN_0201B728 and FUN_02023F14, halves two differences taken
 * from their results, makes the same virtual call, and passes the halves plus the original r0 to
 * FUN_02052030. Each call's return point is a label that a pending resume or an unwound call can
 * re-enter, and both exits route the popped pc back to the caller, to a label here, or out through
 * IndirectJump and TailJump.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Function: FUN_02074B48 — entry 0x02074B48, thumb
            /// </summary>
            public static void FUN_02074B48(LibRecomp.RecompContext ctx)
            {
                // The decimal constants are addresses written in base ten: 34032456 is 0x02074B48,
                // the entry, and 33666856 further down is the bl target 0x0201B728.
                LibRecomp.ARM9.Recomp.NoteEntry(34032456u);
                // Bit 0 is cleared so that a popped pc, masked the same way, can later be compared
                // with it to tell a normal return from a jump elsewhere.
                uint rpEntryLr = ctx.R14 & ~1u;
                // When an earlier unwind left a resume point, execution restarts at the label
                // whose address matches instead of at the top; each tested address is a label
                // below, e.g. 34032490 (0x02074B6A) is L1, just after the first bl.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34032482u)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34032490u)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34032498u)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34032518u)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34032538u)) goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34032540u)) goto L5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34032554u)) goto L6;
                }
                // Fetch cost for the entry block is charged first, so the event check below sees
                // it.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34032448U, 3, true); // thumb fetch

                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34032456u);
                // Events that have come due are serviced at block entry, before the push touches
                // memory.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34032456u);
                }

                // 0x02074B48: push {r3, r4, r5, r6, r7, lr} (thumb)
                uint oSP = ctx.R13;
                // The six registers go to ascending addresses below the old sp, r3 lowest and lr
                // at oSP-4; both pops read them back at the same offsets.
                uint push_base = oSP - 24u;
                NTRModern.ARM9.Memory.Write32(push_base + 0u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(push_base + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(push_base + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(push_base + 12u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(push_base + 16u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(push_base + 20u, ctx.R14);
                // Subtracted rather than added: the helper returns a saving for six sequential
                // words starting at push_base.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(push_base, 6, true); // push thumb
                // sp moves only after all six writes, so the frame is addressed from the unchanged
                // oSP throughout.
                ctx.R13 = oSP - 24u;
                // 0x02074B4A: mov r5, r0
                {
                    // The mov is carried out as an add of zero so that flags update; with add_b
                    // zero, C and V always come out false and Z is set only when r0 was 0, which
                    // decides the beq.
                    uint add_a = (uint)(ctx.R0), add_b = (uint)(0u);
                    uint add_r = add_a + add_b;
                    ctx.Z = add_r == 0u;
                    ctx.C = add_r < add_a;
                    ctx.V = ((int)((add_a ^ add_r) & (add_b ^ add_r)) < 0);
                    ctx.R5 = add_r;
                }
                // 0x02074B4C: beq 0x02074B9C
                if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34032540U, true); goto L5; }
                // Reached only when r0 was non-zero.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34032448U, 9, true); // thumb fetch
                // Charges the data read at 34032556 (0x02074BAC), the literal word that ldr r0,=
                // takes its constant from. Then r4 and r1 take the words at +0x10 and +0x14 of the
                // object at 0x02121CF4+0x2c, and r1 becomes the sign-extended byte at +0x1c of
                // what it points to (0xFF gives 0xFFFFFFFF).
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34032556U); // data
                // 0x02074B4E: ldr r0, =0x02121CF4
                ctx.R0 = 0x02121CF4u;
                // 0x02074B50: ldr r0, [r0, #0x2c]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 44u);
                // 0x02074B52: ldr r4, [r0, #0x10]
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
                // 0x02074B54: ldr r1, [r0, #0x14]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // 0x02074B56: mov r0, #0x1c
                ctx.R0 = 28u;
                // 0x02074B58: ldrsb r1, [r1, r0]
                ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                // 0x02074B5A: mov r0, r4
                ctx.R0 = ctx.R4;
                // 0x02074B5C: cmp r4, #0x0
                ctx.Z = ctx.R4 == 0u;
                // 0x02074B5E: beq 0x02074B62
                if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34032482U, true); }
                else { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34032480U, 1, true); // thumb fetch
                // 0x02074B60: add r0, r4, #0x4
                ctx.R0 = ctx.R4 + 4u;
                }
            // Both outcomes of the r4 test meet here: r0 is 0 when r4 is null, otherwise r4+4.
            // FUN_0201B728 thus gets r0 = that value, r1 = the signed byte, r2 = the original r0
            // and r3 = 0.
            L0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34032480U, 4, true); // thumb fetch
                // 0x02074B62: mov r2, r5
                {
                    uint add_a = (uint)(ctx.R5), add_b = (uint)(0u);
                    uint add_r = add_a + add_b;
                    ctx.C = add_r < add_a;
                    ctx.V = ((int)((add_a ^ add_r) & (add_b ^ add_r)) < 0);
                    ctx.R2 = add_r;
                }
                // 0x02074B64: mov r3, #0x0
                ctx.N = false; ctx.Z = true;
                ctx.R3 = 0u;
                // 0x02074B66: bl 0x0201B728
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33666856U, true); // bl
                // 34032491 is 0x02074B6A with bit 0 set: the address after the four-byte bl,
                // marked as Thumb.
                ctx.R14 = 34032491u;
                // The call is bracketed with its call-site address so an unwind can tell where
                // this frame stopped.
                LibRecomp.ARM9.Recomp.PushActiveCall(34032490u);
                Funcs.FUN_0201B728(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // During an unwind, TryResumeAt either lets execution continue at L1 or makes this
                // routine return so the unwind carries on outward.
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34032490u)) return; }
            // r7 holds FUN_0201B728's result until it is used after L3.
            L1:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34032480U, 4, true); // thumb fetch
                // 0x02074B6A: mov r7, r0
                ctx.R7 = ctx.R0;
                // 0x02074B6C: add r0, r4, #0x0
                {
                    // r0 is reloaded with r4, the word read at +0x10, even when that word was
                    // null, as the argument to FUN_02023F14.
                    uint add_a = (uint)(ctx.R4), add_b = (uint)(0u);
                    uint add_r = add_a + add_b;
                    ctx.N = (int)add_r < 0;
                    ctx.Z = add_r == 0u;
                    ctx.C = add_r < add_a;
                    ctx.V = ((int)((add_a ^ add_r) & (add_b ^ add_r)) < 0);
                    ctx.R0 = add_r;
                }
                // 0x02074B6E: bl 0x02023F14
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33701652U, true); // bl
                // 0x02074B72 with the Thumb bit, which is L2.
                ctx.R14 = 34032499u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34032498u);
                Funcs.FUN_02023F14(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34032498u)) return; }
            L2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34032480U, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34032512U, 3, true); // thumb fetch
                // 0x02074B72: mov r4, #0xc0
                ctx.R4 = 192u;
                // 0x02074B74: sub r0, r4, r0
                {
                    // r0 = 192 minus FUN_02023F14's result, then halved by an arithmetic shift so
                    // the sign survives: a result of 100 gives 92 and r6 = 46; 200 gives -8 and r6
                    // = -4 (0xFFFFFFFC).
                    uint sub_a = (uint)(ctx.R4), sub_b = (uint)(ctx.R0);
                    uint sub_r = sub_a - sub_b;
                    ctx.V = ((int)((sub_a ^ sub_b) & (sub_a ^ sub_r)) < 0);
                    ctx.R0 = sub_r;
                }
                // 0x02074B76: asr r6, r0, #0x1
                ctx.R6 = (uint)((int)ctx.R0 >> 1);
                // C takes the bit shifted out, bit 0 of the difference; for 92 that is 0.
                ctx.C = (ctx.R0 & 1u) != 0;
                // The same literal again. r0 then walks 0x02121CF4+0x2c to +0x14, and r2 takes the
                // word at +0xc of the table that this object's first word points to.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34032556U); // data
                // 0x02074B78: ldr r0, =0x02121CF4
                ctx.R0 = 0x02121CF4u;
                // 0x02074B7A: mov r1, #0x0
                ctx.N = false; ctx.Z = true;
                // r1 = 0 is the second argument to the virtual call.
                ctx.R1 = 0u;
                // 0x02074B7C: ldr r0, [r0, #0x2c]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 44u);
                // 0x02074B7E: ldr r0, [r0, #0x14]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // 0x02074B80: ldr r2, [r0, #0x0]
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0u);
                // 0x02074B82: ldr r2, [r2, #0xc]
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 12u);
                // 0x02074B84: blx r2
                uint callTarget = ctx.R2;
                // 0x02074B86 with the Thumb bit, which is L3.
                ctx.R14 = 34032519u;
                // Bit 0 of the target selects Thumb or ARM jump cost, and LookupFunc maps the
                // runtime address to a callable routine; this site has no PushActiveCall bracket.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0); // indirect call
                LibRecomp.ARM9.Recomp.LookupFunc(callTarget).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34032518u)) return; }
            // With r4 still 192 from L2 (provided the callee keeps r4, as the ARM calling
            // convention requires), the add makes r4 256, so r1 = 256 - r7; r7 = 64 gives 192,
            // then 96 after the shift.
            L3:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34032512U, 10, true); // thumb fetch
                // 0x02074B86: add r4, #0x40
                ctx.R4 = ctx.R4 + 64u;
                // 0x02074B88: sub r1, r4, r7
                ctx.R1 = ctx.R4 - ctx.R7;
                // The str that follows puts the original r0 in the slot holding the saved r3, as a
                // stack argument to FUN_02052030; the pop therefore restores r3 with that value
                // instead of the caller's r3.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34032556U); // data
                // 0x02074B8A: ldr r0, =0x02121CF4
                ctx.R0 = 0x02121CF4u;
                // 0x02074B8C: str r5, [sp, #0x0]
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 0u), ctx.R5);
                // 0x02074B8E: ldr r0, [r0, #0x2c]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 44u);
                // 0x02074B90: asr r1, r1, #0x1
                ctx.R1 = (uint)((int)ctx.R1 >> 1);
                // 0x02074B92: mov r2, r6
                {
                    uint add_a = (uint)(ctx.R6), add_b = (uint)(0u);
                    uint add_r = add_a + add_b;
                    ctx.C = add_r < add_a;
                    ctx.V = ((int)((add_a ^ add_r) & (add_b ^ add_r)) < 0);
                    ctx.R2 = add_r;
                }
                // 0x02074B94: mov r3, #0x1
                ctx.N = false; ctx.Z = false;
                // FUN_02052030 receives r0 = the word at 0x02121CF4+0x2c, r1 = the halved
                // difference, r2 = r6, r3 = 1, and the original r0 at [sp].
                ctx.R3 = 1u;
                // 0x02074B96: bl 0x02052030
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33890352U, true); // bl
                // 0x02074B9A with the Thumb bit, which is L4.
                ctx.R14 = 34032539u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34032538u);
                Funcs.FUN_02052030(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34032538u)) return; }
            L4:
                // 0x02074B9A: pop {r3, r4, r5, r6, r7, pc}  (thumb)
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34032512U, 1, true); // thumb fetch
                // The frame is read at the current sp, which relies on sp being back where the
                // push left it.
                uint popSP = ctx.R13;
                uint pop_base = popSP;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(pop_base + 0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(pop_base + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(pop_base + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(pop_base + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(pop_base + 16u);
                // The saved lr becomes the new pc, and its bit 0 decides the state the epilogue
                // writes into CPSR.
                uint popTarget = NTRModern.ARM9.Memory.Read32(pop_base + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pop_base, 6, false); // pop thumb
                ctx.R13 = popSP + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popTarget, (popTarget & 1u) != 0); // indirect pop
                uint popTgt = popTarget & ~1u;
                // The usual case: the popped address is the caller's return address captured at
                // entry, so control leaves through the epilogue.
                if (popTgt == rpEntryLr) goto epilogue;
                // A popped address on one of this routine's labels continues there instead of
                // returning.
                switch (popTgt)
                {
                    case 0x2074B62u: goto L0;
                    case 0x2074B86u: goto L3;
                    case 0x2074B9Cu: goto L5;
                    case 0x2074BAAu: goto L6;
                    default: break;
                }
                // Any other even address from 0x02074B4A to 0x02074BAF lies inside this routine
                // but not on a label, so it cannot be continued and raises a JumpError tagged with
                // this pop's site 0x02074B9A.
                if (popTgt >= 0x2074B4Au && popTgt <= 0x2074BAFu && ((popTgt - 0x2074B4Au) & 1u) == 0)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02074B48", 34032538u, popTarget);
                uint cr14b4;
                // lr is captured before IndirectJump runs the target, and TailJump gets it
                // together with the entry lr before control falls through to the epilogue.
                cr14b4 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, popTarget);
                LibRecomp.ARM9.Recomp.TailJump(ctx, cr14b4, rpEntryLr);
                goto epilogue;
            // Zero-r0 path, entered from the beq at 0x02074B4C, a matching resume, or a matching
            // pop target.
            L5:
                // 0x02074B9C: ldr r0, =0x02121CF4
                // 0x02074B9E: mov r1, #0x0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34032512U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34032544U, 5, true); // thumb fetch
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34032556U); // data
                // 34741492 is 0x02121CF4 in decimal; the pointer chain and virtual call repeat
                // those of the non-zero path, again with r1 = 0.
                ctx.R0 = 34741492u;
                ctx.N = false; ctx.Z = true;
                ctx.R1 = 0u;
                // 0x02074BA0: ldr r0, [r0, #0x2c]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 44u);
                // 0x02074BA2: ldr r0, [r0, #0x14]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // 0x02074BA4: ldr r2, [r0, #0x0]
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0u);
                // 0x02074BA6: ldr r2, [r2, #0xc]
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 12u);
                // 0x02074BA8: blx r2
                uint callTarget5 = ctx.R2;
                // 0x02074BAA with the Thumb bit, which is L6.
                ctx.R14 = 34032555u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callTarget5, (callTarget5 & 1u) != 0); // indirect call
                LibRecomp.ARM9.Recomp.LookupFunc(callTarget5).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34032554u)) return; }
            L6:
                // 0x02074BAA: pop {r3, r4, r5, r6, r7, pc}  (thumb)
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34032544U, 1, true); // thumb fetch
                // Same pop sequence as after L4, reusing its locals; its JumpError site is
                // 34032554 (0x02074BAA).
                popSP = ctx.R13;
                pop_base = popSP;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(pop_base + 0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(pop_base + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(pop_base + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(pop_base + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(pop_base + 16u);
                popTarget = NTRModern.ARM9.Memory.Read32(pop_base + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pop_base, 6, false); // pop thumb
                ctx.R13 = popSP + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popTarget, (popTarget & 1u) != 0); // indirect pop
                popTgt = popTarget & ~1u;
                if (popTgt == rpEntryLr) goto epilogue;
                switch (popTgt)
                {
                    case 0x2074B62u: goto L0;
                    case 0x2074B86u: goto L3;
                    case 0x2074B9Cu: goto L5;
                    case 0x2074BAAu: goto L6;
                    default: break;
                }
                if (popTgt >= 0x2074B4Au && popTgt <= 0x2074BAFu && ((popTgt - 0x2074B4Au) & 1u) == 0)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02074B48", 34032554u, popTarget);
                uint cr14b8;
                cr14b8 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, popTarget);
                LibRecomp.ARM9.Recomp.TailJump(ctx, cr14b8, rpEntryLr);
            // All exits that reach here set CPSR bit 5, the Thumb state bit, from bit 0 of the
            // popped pc: an odd pc sets it, an even one clears it.
            epilogue:
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1u << 5)) | (popTarget & 1u) << 5, 0x000000FF);
                return;
            }
        }
    }
}
