/*
 * Four ARM9 Thumb routines run against a RecompContext register set, emulated memory and the
 * Scheduler cycle counter. Three of them read a selector word at offset 0x4C of a fixed block at
 * 0x2128744, multiply it by 16 and call a handler fetched from a table based at 0x20E2B38,
 * 0x20E2B3C or 0x20E2B44, so each selector picks a 16-byte row and each routine reads its own word
 * of that row. FUN_02027040 is the one that writes the selector. FUN_02027068 works on a structure
 * passed in R0: it computes an address from a halfword of the same block and an index, calls
 * FUN_020270C8, then edits flag bits at offset 0x14. Every routine pushes registers and the return
 * address, does its work, then pops and sends the popped address back to the caller, to a resume
 * label inside the routine, or onward as an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Increments the counter word at 0x2128744+0x14, then calls the handler stored at
            /// 0x20E2B3C + selector*16, where the selector is the word at 0x2128744+0x4C.
            /// </summary>
            public static void FUN_02027008(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2027008);
                // ret is the caller's address with bit 0 cleared, so the exit loop can compare it
                // with a popped return address whatever the Thumb bit.
                uint ret = ctx.R14 & 0xFFFFFFFE;
                // With a resume pending at 0x202701C, entry skips the prologue and the call and
                // goes straight to the epilogue, which pops whatever frame is at R13.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202701C)) goto resume_01C;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2027000, 0xa, true);
                Recomp.NoteBlock(ctx, 0x2027008);
                // Pending scheduler events are handled only at block entry, once the cycle count
                // has reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2027008);
                uint sp_08 = ctx.R13;
                uint sp_00 = sp_08 - 8;
                // R3 is pushed beside the return address and popped back in the epilogue, giving
                // an 8-byte frame.
                Memory.Write32(sp_00, ctx.R3);
                Memory.Write32(sp_00 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_00, 2, true);
                ctx.R13 = sp_08 - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2027020);
                ctx.R0 = 0x2128744;
                ctx.R1 = Loads.Word(ctx.R0 + 0x14);
                uint r1_28; uint r2_28;
                r1_28 = ctx.R1;
                r2_28 = 1;
                // The increment sets V only when the word was 0x7FFFFFFF, since adding 1 then
                // flips the sign bit; 0xFFFFFFFF wraps to 0 with V false.
                ctx.V = (int)(((r1_28 ^ (r1_28 + r2_28)) & (r2_28 ^ (r1_28 + r2_28))) & 0x80000000) != 0;
                ctx.R1 = r1_28 + r2_28;
                Memory.Write32(ctx.R0 + 0x14, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R0 + 0x4C);
                uint c_2C;
                // The shift by 4 turns the selector into a byte offset into 16-byte rows and drops
                // its top four bits; C gets bit 28, the last bit shifted out. Selector 3 gives
                // offset 0x30, so the handler word is read from 0x20E2B6C.
                ctx.N = (int)(c_2C = ctx.R0 << 4) < 0;
                ctx.Z = (c_2C) == 0;
                ctx.C = (ctx.R0 & 0x10000000) != 0;
                ctx.R1 = c_2C;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2027024);
                ctx.R0 = 0x20E2B3C;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                uint lr_34 = ctx.R0;
                // R14 holds the resume address with bit 0 set, marking a Thumb return into this
                // routine.
                ctx.R14 = 0x202701D;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_34, (lr_34 & 1) != 0);
                ctx.R14 = 0x202701D;
                // If the handler starts unwinding and the unwind cannot resume at 0x202701C, this
                // routine returns without running its epilogue.
                Recomp.LookupFunc(lr_34)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202701C)) return;
            resume_01C:;
                uint lr_3C;
                // The loop pops the frame and acts on the popped address: the caller's address
                // ends the routine, the resume address repeats the pop, another address inside the
                // routine raises a JumpError, and anything else becomes an indirect jump followed
                // by a tail jump to the caller.
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2027000, 1, true);
                    uint sp_00_1 = ctx.R13;
                    ctx.R3 = Memory.Read32(sp_00_1);
                    lr_3C = Memory.Read32(sp_00_1 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_00_1, 2, false);
                    ctx.R13 = sp_00_1 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr_3C, (lr_3C & 1) != 0);
                    if ((lr_3C & 0xFFFFFFFE) == ret) break;
                    if ((lr_3C & 0xFFFFFFFE) == 0x202701C) continue;
                    // Unsigned subtraction lets one comparison cover 0x202700A through 0x2027027;
                    // an address below the start wraps to a huge value and fails the test.
                    if (((lr_3C & 0xFFFFFFFE) - 0x202700A) < 0x1E) throw Recomp.JumpError("FUN_02027008", 0x202701C, lr_3C);
                    // R14 is captured before IndirectJump so TailJump gets the link value as it
                    // stood before the jump.
                    uint tmpLR_14 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr_3C);
                    Recomp.TailJump(ctx, tmpLR_14, ret);
                    break;
                }
                // Only bit 5 of CPSR (the Thumb state bit) changes, and it takes bit 0 of the
                // return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr_3C & 1) << 5), 255);
            }

            /// <summary>
            /// Same dispatch as FUN_02027008 without the counter increment, reading the handler
            /// from 0x20E2B44 + selector*16, 12 bytes past the row start that FUN_02027040 reads.
            /// </summary>
            public static void FUN_02027028(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2027028);
                uint ret = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x2027036)) goto resume_036;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2027020, 7, true);
                Recomp.NoteBlock(ctx, 0x2027028);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2027028);
                uint sp_08 = ctx.R13;
                uint sp_00 = sp_08 - 8;
                Memory.Write32(sp_00, ctx.R3);
                Memory.Write32(sp_00 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_00, 2, true);
                ctx.R13 = sp_08 - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2027038);
                ctx.R0 = 0x2128744;
                ctx.R0 = Loads.Word(ctx.R0 + 0x4C);
                uint c_24;
                // Same shift by 4 as in FUN_02027008: selector 1 reads its handler at 0x20E2B54.
                ctx.N = (int)(c_24 = ctx.R0 << 4) < 0;
                ctx.Z = (c_24) == 0;
                ctx.C = (ctx.R0 & 0x10000000) != 0;
                ctx.R1 = c_24;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202703C);
                ctx.R0 = 0x20E2B44;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                uint lr_30 = ctx.R0;
                ctx.R14 = 0x2027037;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_30, (lr_30 & 1) != 0);
                ctx.R14 = 0x2027037;
                Recomp.LookupFunc(lr_30)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2027036)) return;
            resume_036:;
                uint lr_38;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2027020, 1, true);
                    uint sp_00_1 = ctx.R13;
                    ctx.R3 = Memory.Read32(sp_00_1);
                    lr_38 = Memory.Read32(sp_00_1 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_00_1, 2, false);
                    ctx.R13 = sp_00_1 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr_38, (lr_38 & 1) != 0);
                    if ((lr_38 & 0xFFFFFFFE) == ret) break;
                    if ((lr_38 & 0xFFFFFFFE) == 0x2027036) continue;
                    // This covers 0x202702A through 0x202703F.
                    if (((lr_38 & 0xFFFFFFFE) - 0x202702A) < 0x16) throw Recomp.JumpError("FUN_02027028", 0x2027036, lr_38);
                    uint tmpLR_14 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr_38);
                    Recomp.TailJump(ctx, tmpLR_14, ret);
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr_38 & 1) << 5), 255);
            }

            /// <summary>
            /// Stores R0 as the new selector at 0x2128744+0x4C, calls the handler at 0x20E2B38 +
            /// R0*16, then writes 1 to the halfword at 0x2128744 if R0 was 2 and 0 otherwise.
            /// </summary>
            public static void FUN_02027040(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2027040);
                uint ret = ctx.R14 & 0xFFFFFFFE;
                // There are two resume points: after the handler call and at the shared epilogue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x2027050)) goto resume_050;
                    if (Recomp.TakePendingResume(0x2027058)) goto resume_058;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2027040, 8, true);
                Recomp.NoteBlock(ctx, 0x2027040);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2027040);
                uint sp_08 = ctx.R13;
                uint sp_00 = sp_08 - 8;
                // R4 is saved because it carries the selector across the handler call to the
                // compare after it.
                Memory.Write32(sp_00, ctx.R4);
                Memory.Write32(sp_00 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_00, 2, true);
                ctx.R13 = sp_08 - 8;
                uint r0_38 = ctx.R0;
                uint r1_38 = 0;
                // Adding zero is a plain move; V comes out false for any R0 because the XOR terms
                // cancel.
                ctx.V = (int)(((r0_38 ^ (r0_38 + r1_38)) & (r1_38 ^ (r0_38 + r1_38))) & 0x80000000) != 0;
                ctx.R4 = r0_38 + r1_38;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2027060);
                ctx.R0 = 0x2128744;
                uint c_48;
                ctx.N = (int)(c_48 = ctx.R4 << 4) < 0;
                ctx.Z = (c_48) == 0;
                ctx.C = (ctx.R4 & 0x10000000) != 0;
                ctx.R1 = c_48;
                // The unshifted selector is stored, while R1 keeps the shifted byte offset for the
                // table read; selector 2 reads its handler from 0x20E2B58.
                Memory.Write32(ctx.R0 + 0x4C, ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2027064);
                ctx.R0 = 0x20E2B38;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                uint lr_54 = ctx.R0;
                ctx.R14 = 0x2027051;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_54, (lr_54 & 1) != 0);
                ctx.R14 = 0x2027051;
                Recomp.LookupFunc(lr_54)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2027050)) return;
            resume_050:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2027040, 3, true);
                // R1 is preset to 1 so the equal case can branch past the clear with it intact.
                ctx.R1 = 1;
                uint r4_58 = ctx.R4;
                uint r2_58 = 2;
                ctx.Z = ((r4_58 - r2_58) == 0) != false;
                // C is the no-borrow result, true when R4 is at least 2 as an unsigned value.
                ctx.C = !((r4_58 - r2_58) > r4_58) != false;
                ctx.N = (int)((r4_58 - r2_58)) < 0;
                ctx.V = (int)(((r4_58 ^ r2_58) & (r4_58 ^ (r4_58 - r2_58))) & 0x80000000) != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2027058, true);
                    goto resume_058;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2027040, 1, true);
                // Any selector other than 2 leaves 0 for the halfword write.
                ctx.R1 = 0;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = (ctx.R1 == 0) != false;
            resume_058:;
                uint lr_76;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2027040, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2027060);
                    ctx.R0 = 0x2128744;
                    // Only the low 16 bits of R1 are stored, so the halfword ends up 1 or 0.
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);
                    uint sp_00_1 = ctx.R13;
                    ctx.R4 = Memory.Read32(sp_00_1);
                    lr_76 = Memory.Read32(sp_00_1 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_00_1, 2, false);
                    ctx.R13 = sp_00_1 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr_76, (lr_76 & 1) != 0);
                    if ((lr_76 & 0xFFFFFFFE) == ret) break;
                    // A popped address equal to either resume label re-enters the body there;
                    // 0x2027042 through 0x2027067 otherwise raise a JumpError.
                    if ((lr_76 & 0xFFFFFFFE) == 0x2027050) goto resume_050;
                    if ((lr_76 & 0xFFFFFFFE) == 0x2027058) goto resume_058;
                    if (((lr_76 & 0xFFFFFFFE) - 0x2027042) < 0x26) throw Recomp.JumpError("FUN_02027040", 0x202705C, lr_76);
                    uint tmpLR_14 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr_76);
                    Recomp.TailJump(ctx, tmpLR_14, ret);
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr_76 & 1) << 5), 255);
            }

            /// <summary>
            /// Takes a structure in R0, an index in R1 and a value in R2; it may store the index at
            /// +0x10, builds an address from the index, calls FUN_020270C8 with that address, the
            /// structure and 0, then updates flag bits in the word at +0x14.
            /// </summary>
            public static void FUN_02027068(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2027068);
                uint ret = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x202708A)) goto resume_08A;
                    if (Recomp.TakePendingResume(0x2027098)) goto resume_098;
                    if (Recomp.TakePendingResume(0x20270A0)) goto resume_0A0;
                    if (Recomp.TakePendingResume(0x20270B2)) goto resume_0B2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2027060, 6, true);
                Recomp.NoteBlock(ctx, 0x2027068);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2027068);
                uint sp_10 = ctx.R13;
                uint sp_00 = sp_10 - 0x10;
                Memory.Write32(sp_00, ctx.R3);
                Memory.Write32(sp_00 + 4, ctx.R4);
                Memory.Write32(sp_00 + 8, ctx.R5);
                Memory.Write32(sp_00 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_00, 4, true);
                ctx.R13 = sp_10 - 0x10;
                // The structure pointer and R2 go into the pushed registers R5 and R4 so they
                // survive the call to FUN_020270C8.
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 0x10);
                ctx.R4 = ctx.R2;
                ctx.Z = (ctx.R0 == 0) != false;
                // A nonzero stored index takes precedence over R1; R1 is used only when +0x10 is
                // zero.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202708A, true);
                    goto resume_08A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2027060, 2, true);
                ctx.Z = (ctx.R1 == 0) != false;
                // With no stored index and R1 zero, the address build and the call are skipped
                // entirely.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20270A0, true);
                    goto resume_0A0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2027060, 4, true)
                                  + CPUTiming.FetchCycles(0x2027080, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20270BC);
                ctx.R0 = 0x2128744;
                // The new index is recorded at +0x10, so later calls take the stored-index path.
                Memory.Write32(ctx.R5 + 0x10, ctx.R1);
                ctx.R0 = Loads.Halfword(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20270C0);
                ctx.R2 = 0x21287B8;
                // The address is 0x21287B8 + halfword*64 + index*16; halfword 2 and index 3 give
                // 0x21287B8 + 0x80 + 0x30 = 0x2128868.
                ctx.R0 = ctx.R0 << 6;
                ctx.R2 = ctx.R2 + ctx.R0;
                ctx.R0 = ctx.R1 << 4;
                ctx.R0 = ctx.R2 + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2027098, true);
                goto resume_098;
            // Same address build as above, using the stored index, with the steps in a different
            // order.
            resume_08A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2027080, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20270BC);
                ctx.R1 = 0x2128744;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20270C0);
                ctx.R2 = 0x21287B8;
                ctx.R1 = Loads.Halfword(ctx.R1);
                ctx.R0 = ctx.R0 << 4;
                ctx.R1 = ctx.R1 << 6;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R0 = ctx.R1 + ctx.R0;
            resume_098:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2027080, 4, true);
                uint r0_9C = ctx.R5;
                uint r1_9C = 0;
                // R1 becomes the structure pointer; C and V come out false here, since adding zero
                // can neither carry nor overflow.
                ctx.R1 = r0_9C + r1_9C;
                ctx.C = (ctx.R1 < r0_9C) != false;
                ctx.V = (int)(((r0_9C ^ (r0_9C + r1_9C)) & (r1_9C ^ (r0_9C + r1_9C))) & 0x80000000) != 0;
                uint r0_A4 = 0;
                ctx.N = (int)(r0_A4) < 0;
                ctx.Z = (r0_A4) == 0;
                ctx.R2 = r0_A4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20270C8, true);
                ctx.R14 = 0x20270A1;
                // The direct call is bracketed by PushActiveCall and PopActiveCall with the resume
                // address 0x20270A0.
                Recomp.PushActiveCall(0x20270A0);
                Funcs.FUN_020270C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20270A0)) return;
            resume_0A0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20270A0, 2, true);
                uint r4_A4 = ctx.R4;
                uint r0_B0 = 0;
                // Compares R4 with zero; zero skips the low-bit update.
                ctx.Z = ((r4_A4 - r0_B0) == 0) != false;
                ctx.C = !((r4_A4 - r0_B0) > r4_A4) != false;
                ctx.V = (int)(((r4_A4 ^ r0_B0) & (r4_A4 ^ (r4_A4 - r0_B0))) & 0x80000000) != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20270B2, true);
                    goto resume_0B2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20270A0, 7, true);
                ctx.R1 = Loads.Word(ctx.R5 + 0x14);
                ctx.R0 = 3;
                // The low two bits of the +0x14 word are replaced by the low two bits of R4; a
                // word of 0x1F with R4 = 6 becomes 0x1E.
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 3;
                ctx.R0 = ctx.R0 & ctx.R4;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R5 + 0x14, ctx.R0);
            resume_0B2:;
                uint lr_108;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20270A0, 5, true);
                    ctx.R1 = Loads.Word(ctx.R5 + 0x14);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20270C4);
                    // The mask clears bits 11 to 15 of the +0x14 word; every path through the body
                    // reaches this step, including the one that skipped the call.
                    ctx.R0 = 0xFFFF07FF;
                    uint r0_BC;
                    ctx.N = (int)(r0_BC = ctx.R0 & ctx.R1) < 0;
                    ctx.Z = (r0_BC) == 0;
                    ctx.R0 = r0_BC;
                    Memory.Write32(ctx.R5 + 0x14, ctx.R0);
                    uint sp_00_1 = ctx.R13;
                    ctx.R3 = Memory.Read32(sp_00_1);
                    ctx.R4 = Memory.Read32(sp_00_1 + 4);
                    ctx.R5 = Memory.Read32(sp_00_1 + 8);
                    lr_108 = Memory.Read32(sp_00_1 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_00_1, 4, false);
                    ctx.R13 = sp_00_1 + 0x10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr_108, (lr_108 & 1) != 0);
                    if ((lr_108 & 0xFFFFFFFE) == ret) break;
                    if ((lr_108 & 0xFFFFFFFE) == 0x202708A) goto resume_08A;
                    if ((lr_108 & 0xFFFFFFFE) == 0x2027098) goto resume_098;
                    if ((lr_108 & 0xFFFFFFFE) == 0x20270A0) goto resume_0A0;
                    if ((lr_108 & 0xFFFFFFFE) == 0x20270B2) goto resume_0B2;
                    // A popped address at any of the four labels re-enters the body there;
                    // 0x202706A through 0x20270C7 otherwise raise a JumpError.
                    if (((lr_108 & 0xFFFFFFFE) - 0x202706A) < 0x5E) throw Recomp.JumpError("FUN_02027068", 0x20270BA, lr_108);
                    uint tmpLR_14 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr_108);
                    Recomp.TailJump(ctx, tmpLR_14, ret);
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr_108 & 1) << 5), 255);
            }
        }
    }
}
