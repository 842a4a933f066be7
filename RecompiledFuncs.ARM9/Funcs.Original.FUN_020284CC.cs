/*
 * Runs the ARM routine at 0x020284CC (33719500, the address in the method's name) against the
 * register file in ctx, memory and the cycle counter in Scheduler. It saves R4–R10 and the return
 * address, lowers the stack by a further 4104 bytes, and records at R4+6 whether bit 13 of a
 * halfword at a fixed address is set. It then calls FUN_020019C8 and FUN_02001A14 and runs three
 * phases that share one shape: store an object pointer at R4+88 and call through that object's
 * table, pick a 64-byte entry by the halfword at R4, and, if a word in that entry is nonzero, fill
 * 16-byte stack slots from a linked list and walk them. It finishes with FUN_02004984, a word
 * write to a fixed address and FUN_02004998, then restores registers and returns. Every call site
 * has a label, so a suspended run can re-enter mid-method through TakePendingResume or the exit
 * dispatch.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Buffers.Binary;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All input comes from ctx registers and memory, and nothing is returned. R0–R2 and
            /// the flags are left as the last call and comparison set them. R4–R10 and R13 are
            /// reloaded or recomputed before leaving.
            /// </summary>
            public static void FUN_020284CC(RecompContext ctx)
            {
                // The argument equals the entry address and matches the hex in the method's name.
                NoteEntry(33719500u);
                // This is captured before any call overwrites R14. Bit 0, the Thumb bit, is
                // cleared so that the exit check compares addresses only. At exit, a match means a
                // plain return to the caller, and a mismatch sends control through the dispatch
                // switch.
                uint call_return = ctx.R14 & ~1u;
                // On re-entry of a suspended run, each TakePendingResume tests one address, and
                // the first match jumps to its label, skipping the prologue. The stack frame, the
                // saved registers and R4–R10 must therefore already hold what they held when the
                // run was suspended.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33719560u)) goto resume_33719560;
                    if (TakePendingResume(33719564u)) goto resume_33719564;
                    if (TakePendingResume(33719600u)) goto resume_33719600;
                    if (TakePendingResume(33719644u)) goto resume_33719644;
                    if (TakePendingResume(33719656u)) goto resume_33719656;
                    if (TakePendingResume(33719676u)) goto resume_33719676;
                    if (TakePendingResume(33719688u)) goto resume_33719688;
                    if (TakePendingResume(33719692u)) goto resume_33719692;
                    if (TakePendingResume(33719704u)) goto resume_33719704;
                    if (TakePendingResume(33719708u)) goto resume_33719708;
                    if (TakePendingResume(33719724u)) goto resume_33719724;
                    if (TakePendingResume(33719736u)) goto resume_33719736;
                    if (TakePendingResume(33719740u)) goto resume_33719740;
                    // 33719748 is the first address of the second phase, so it maps to branch_437
                    // instead of a resume label. 33719916 and 33720084 below likewise map to the
                    // third phase and the closing code.
                    if (TakePendingResume(33719748u)) goto branch_437;
                    if (TakePendingResume(33719768u)) goto resume_33719768;
                    if (TakePendingResume(33719812u)) goto resume_33719812;
                    if (TakePendingResume(33719824u)) goto resume_33719824;
                    if (TakePendingResume(33719844u)) goto resume_33719844;
                    if (TakePendingResume(33719856u)) goto resume_33719856;
                    if (TakePendingResume(33719860u)) goto resume_33719860;
                    if (TakePendingResume(33719872u)) goto resume_33719872;
                    if (TakePendingResume(33719876u)) goto resume_33719876;
                    if (TakePendingResume(33719892u)) goto resume_33719892;
                    if (TakePendingResume(33719904u)) goto resume_33719904;
                    if (TakePendingResume(33719908u)) goto resume_33719908;
                    if (TakePendingResume(33719916u)) goto branch_509;
                    if (TakePendingResume(33719936u)) goto resume_33719936;
                    if (TakePendingResume(33719980u)) goto resume_33719980;
                    if (TakePendingResume(33719992u)) goto resume_33719992;
                    if (TakePendingResume(33720012u)) goto resume_33720012;
                    if (TakePendingResume(33720024u)) goto resume_33720024;
                    if (TakePendingResume(33720028u)) goto resume_33720028;
                    if (TakePendingResume(33720040u)) goto resume_33720040;
                    if (TakePendingResume(33720044u)) goto resume_33720044;
                    if (TakePendingResume(33720060u)) goto resume_33720060;
                    if (TakePendingResume(33720072u)) goto resume_33720072;
                    if (TakePendingResume(33720076u)) goto resume_33720076;
                    if (TakePendingResume(33720084u)) goto branch_589;
                    if (TakePendingResume(33720088u)) goto resume_33720088;
                    if (TakePendingResume(33720116u)) goto resume_33720116;
                }
                // Fetch cycles for the first blocks are charged up front. NoteBlock and the event
                // check then let any due scheduled event run, with this block's address passed
                // along, before the body starts.
                Scheduler.Cycles += CPUTiming.FetchCycles(33719488u,5,false) + CPUTiming.FetchCycles(33719520u,8,false) + CPUTiming.FetchCycles(33719552u,2,false);
                NoteBlock(ctx,33719500u);
                if ( Scheduler.Cycles >= Scheduler.NextEvent ) HandleEvents(ctx,33719500u);
                // This is a full-descending push of eight words, lowest register at the lowest
                // address. With R13 = S on entry, R4 lands at S-32 and R14 at S-4.
                uint sp_sub = ctx.R13;
                uint sp_data_start = sp_sub - 32u;
                Memory.Write32(sp_data_start,ctx.R4);
                Memory.Write32(sp_data_start + 4u,ctx.R5);
                Memory.Write32(sp_data_start + 8u,ctx.R6);
                Memory.Write32(sp_data_start + 12u,ctx.R7);
                Memory.Write32(sp_data_start + 16u,ctx.R8);
                Memory.Write32(sp_data_start + 20u,ctx.R9);
                Memory.Write32(sp_data_start + 24u,ctx.R10);
                Memory.Write32(sp_data_start + 28u,ctx.R14);
                // SequentialSaving is subtracted as a rebate for eight consecutive stores starting
                // at the save area.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_data_start,8,true);
                // The stack pointer drops 32 bytes for the saved registers, then 8, then 4096,
                // ending at S-4136. The slot buffer used below starts at SP+8 = S-4128 and ends
                // exactly at S-32, where the save area begins, which gives 4096 bytes, or 256
                // slots of 16 bytes.
                ctx.R13 = sp_sub - 32u;
                ctx.R13 = ctx.R13 - 8u;
                ctx.R13 = ctx.R13 - 4096u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33720128u);
                ctx.R0 = 67108960u;
                // R5 is set to 1 here and never changed in this method. It serves as the "true"
                // value below and as the halfword stored at R4+8 near the end.
                ctx.R5 = 1u;
                ctx.R0 = Loads.Halfword(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33720132u);
                // R4 stays a fixed base for the rest of the method, with fields read or written at
                // offsets 0, 6, 8, 16, 84 and 88.
                ctx.R4 = 34768708u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33720136u);
                // R7 is the base of an array of 64-byte entries indexed by the halfword at R4,
                // until the third phase reuses R7.
                ctx.R7 = 34768824u;
                // Masking with 8192 keeps only bit 13, so R0 is either 0 or 8192.
                ctx.R0 = ctx.R0 & 8192u;
                uint sub_0x004_tmp = ctx.R0;
                // Comparing with zero always sets C and clears V, so the signed greater-than test
                // on the next line reduces to "nonzero and not negative". 8192 passes and gives R0
                // = 1, while 0 fails and gives R0 = 0. The two conditions are exact complements,
                // so exactly one assignment runs.
                uint cmp_b = 0u;
                uint cmp_result = sub_0x004_tmp - cmp_b;
                ctx.N = (int)cmp_result < 0;
                ctx.Z = cmp_result == 0u;
                ctx.C = sub_0x004_tmp >= cmp_b;
                ctx.V = (int)((sub_0x004_tmp ^ cmp_b) & (sub_0x004_tmp ^ cmp_result)) < 0;
                if ( !ctx.Z && ctx.N == ctx.V ) {
                    ctx.R0 = ctx.R5;
                }
                if ( ctx.Z || ctx.N != ctx.V ) {
                    ctx.R0 = 0u;
                }
                // Only the low 16 bits of R0 are stored, here the 0/1 result of the bit test.
                Memory.Write16(ctx.R4 + 6u,(ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33720140u);
                // R6 is a fixed address passed unchanged in all three phases, as R2 to
                // FUN_02028760 and as R1 to FUN_02028800.
                ctx.R6 = 34768784u;
                // Every direct call follows the pattern here. The branch cost is charged first,
                // and R14 gets the return address so the callee sees the ARM link register.
                // Push/PopActiveCall bracket the call with that same address. Afterwards, if
                // unwinding is in progress and TryResumeAt rejects the address, the method returns
                // at once without unwinding its stack frame. The label after the call is where a
                // pending resume re-enters.
                Scheduler.Cycles += CPUTiming.JumpCycles(33561032u,true);
                ctx.R14 = 33719560u;
                PushActiveCall(33719560u);
                Funcs.FUN_020019C8(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33719560u) ) return;
                resume_33719560:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719552u,1,false);
                Scheduler.Cycles += CPUTiming.JumpCycles(33561108u,true);
                ctx.R14 = 33719564u;
                PushActiveCall(33719564u);
                Funcs.FUN_02001A14(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33719564u) ) return;
                resume_33719564:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719552u,5,false) + CPUTiming.FetchCycles(33719584u,4,false);
                // The mask 4294967292 clears bits 0 and 1, and the OR then sets both, so 0x0104
                // becomes 0x0107 and 0x0106 becomes 0x0107. Only the low 16 bits are written back.
                ctx.R1 = Loads.Halfword(ctx.R4 + 84u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33720144u);
                ctx.R0 = 34770404u;
                ctx.R1 = ctx.R1 & 4294967292u;
                ctx.R1 = ctx.R1 | 3u;
                Memory.Write16(ctx.R4 + 84u,(ushort)ctx.R1);
                // The object pointer is stored at R4+88 before the call and stays in R0 as the
                // first argument. The target is read two levels deep: if the word at 34770404 is
                // T, the call goes to the word at T+8.
                Memory.Write32(ctx.R4 + 88u,ctx.R0);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 8u);
                uint call_target = ctx.R1;
                ctx.R14 = 33719600u;
                // This indirect call uses no Push/PopActiveCall, and LookupFunc resolves the
                // address at run time. Bit 0 of the target selects Thumb or ARM timing in
                // JumpCycles.
                Scheduler.Cycles += CPUTiming.JumpCycles(call_target,(call_target & 1u) != 0);
                ctx.R14 = 33719600u;
                LookupFunc(call_target)(ctx);
                if ( IsUnwinding && !TryResumeAt(33719600u) ) return;
                resume_33719600:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719584u,4,false) + CPUTiming.FetchCycles(33719616u,1,false);
                // The entry index is the halfword at R4 shifted left by 6, since entries are 64
                // bytes apart: index 3 gives R7+192. If the word at entry+28 is zero, the whole
                // first phase is skipped.
                ctx.R0 = Loads.Halfword(ctx.R4);
                ctx.R1 = ctx.R7 + (ctx.R0 << 6);
                ctx.R0 = Loads.Word(ctx.R1 + 28u);
                uint sub_0x008_tmp = ctx.R0;
                uint cmp_a = 0u;
                uint sub_0x008_result = sub_0x008_tmp - cmp_a;
                ctx.N = (int)sub_0x008_result < 0;
                ctx.Z = sub_0x008_result == 0u;
                ctx.C = sub_0x008_tmp >= cmp_a;
                ctx.V = (int)((sub_0x008_tmp ^ cmp_a) & (sub_0x008_tmp ^ sub_0x008_result)) < 0;
                if ( ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33719748u,false);
                    goto branch_437;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33719616u,6,false);
                // R8 takes the list head from entry+20, and R9 is the first slot at SP+8. The
                // first node fills the first slot through FUN_02028760(R0 = slot, R1 = node, R2 =
                // R6).
                ctx.R8 = Loads.Word(ctx.R1 + 20u);
                ctx.R9 = ctx.R13 + 8u;
                ctx.R0 = ctx.R9;
                ctx.R1 = ctx.R8;
                ctx.R2 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720160u,true);
                ctx.R14 = 33719644u;
                PushActiveCall(33719644u);
                Funcs.FUN_02028760(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33719644u) ) return;
                resume_33719644:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719616u,1,false) + CPUTiming.FetchCycles(33719648u,2,false);
                // R8 advances through the link word at node+12, and R10 = 1 indexes the next slot.
                // Control jumps to the loop test rather than the body, so a list of one node runs
                // no loop iteration.
                ctx.R8 = Loads.Word(ctx.R8 + 12u);
                ctx.R10 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33719692u,false);
                goto resume_33719692;
                resume_33719656:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719648u,5,false);
                // Loop heads call NoteBlock and check for events, so long lists still let
                // scheduled events run between nodes.
                NoteBlock(ctx,33719656u);
                if ( Scheduler.Cycles >= Scheduler.NextEvent ) HandleEvents(ctx,33719656u);
                // The slot address is R9 + R10*16: R10 = 1 gives SP+24 and R10 = 2 gives SP+40.
                // R10 is incremented before the call so the next pass uses the next slot.
                ctx.R0 = ctx.R9 + (ctx.R10 << 4);
                ctx.R1 = ctx.R8;
                ctx.R2 = ctx.R6;
                ctx.R10 = ctx.R10 + 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720160u,true);
                ctx.R14 = 33719676u;
                PushActiveCall(33719676u);
                Funcs.FUN_02028760(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33719676u) ) return;
                resume_33719676:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719648u,1,false) + CPUTiming.FetchCycles(33719680u,2,false);
                // Whatever FUN_02028760 left in R0 becomes R1, and the first slot becomes R0, for
                // FUN_02028794.
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R9;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720212u,true);
                ctx.R14 = 33719688u;
                PushActiveCall(33719688u);
                Funcs.FUN_02028794(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33719688u) ) return;
                resume_33719688:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719680u,1,false);
                ctx.R8 = Loads.Word(ctx.R8 + 12u);
                resume_33719692:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719680u,2,false);
                // The loop runs while R8 is nonzero. For a list of n nodes, FUN_02028760 runs n
                // times and FUN_02028794 runs n-1 times.
                uint sub_0x0aa_tmp = ctx.R8;
                uint cmp_0x000_b = 0u;
                uint cmp_0x000_result = sub_0x0aa_tmp - cmp_0x000_b;
                ctx.N = (int)cmp_0x000_result < 0;
                ctx.Z = cmp_0x000_result == 0u;
                ctx.C = sub_0x0aa_tmp >= cmp_0x000_b;
                ctx.V = (int)((sub_0x0aa_tmp ^ cmp_0x000_b) & (sub_0x0aa_tmp ^ cmp_0x000_result)) < 0;
                if ( !ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33719656u,false);
                    goto resume_33719656;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33719680u,1,false);
                Scheduler.Cycles += CPUTiming.JumpCycles(33719708u,false);
                // Control leaves with R9 still pointing at the first slot, which is where the next
                // walk begins.
                goto resume_33719708;
                resume_33719704:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719680u,1,false);
                NoteBlock(ctx,33719704u);
                if ( Scheduler.Cycles >= Scheduler.NextEvent ) HandleEvents(ctx,33719704u);
                // R9 moves to the nonzero word just read at its offset 8.
                ctx.R9 = ctx.R0;
                resume_33719708:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719680u,1,false) + CPUTiming.FetchCycles(33719712u,2,false);
                // This walk follows the word at offset 8 until it reaches a slot whose offset-8
                // word is zero, and leaves R9 there. Only Z is updated because only the equality
                // test follows.
                ctx.R0 = Loads.Word(ctx.R9 + 8u);
                uint sub_0x052_tmp = ctx.R0;
                ctx.Z = sub_0x052_tmp == 0u;
                if ( !ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33719704u,false);
                    goto resume_33719704;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33719712u,1,false);
                Scheduler.Cycles += CPUTiming.JumpCycles(33719740u,false);
                // R9 only ever moves to nonzero values in the walk above, so the first test at
                // 33719740 passes and FUN_02028800 runs at least once.
                goto resume_33719740;
                resume_33719724:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719712u,3,false);
                NoteBlock(ctx,33719724u);
                if ( Scheduler.Cycles >= Scheduler.NextEvent ) HandleEvents(ctx,33719724u);
                // Each visited slot goes to FUN_02028800(R0 = slot, R1 = R6). The walk then
                // follows the word at slot+12 until it is zero.
                ctx.R0 = ctx.R9;
                ctx.R1 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720320u,true);
                ctx.R14 = 33719736u;
                PushActiveCall(33719736u);
                Funcs.FUN_02028800(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33719736u) ) return;
                resume_33719736:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719712u,1,false);
                ctx.R9 = Loads.Word(ctx.R9 + 12u);
                resume_33719740:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719712u,1,false) + CPUTiming.FetchCycles(33719744u,1,false);
                uint sub_0x0dc_tmp = ctx.R9;
                uint cmp_0x001_b = 0u;
                uint cmp_0x001_result = sub_0x0dc_tmp - cmp_0x001_b;
                ctx.N = (int)cmp_0x001_result < 0;
                ctx.Z = cmp_0x001_result == 0u;
                ctx.C = sub_0x0dc_tmp >= cmp_0x001_b;
                ctx.V = (int)((sub_0x0dc_tmp ^ cmp_0x001_b) & (sub_0x0dc_tmp ^ cmp_0x001_result)) < 0;
                if ( !ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33719724u,false);
                    goto resume_33719724;
                }
                // The second phase repeats the first, using object 34768952, the word at entry+44
                // as the skip test and the list head at entry+36.
                branch_437:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719744u,5,false);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33720148u);
                ctx.R0 = 34768952u;
                Memory.Write32(ctx.R4 + 88u,ctx.R0);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 8u);
                uint call_0x002_target = ctx.R1;
                ctx.R14 = 33719768u;
                Scheduler.Cycles += CPUTiming.JumpCycles(call_0x002_target,(call_0x002_target & 1u) != 0);
                ctx.R14 = 33719768u;
                LookupFunc(call_0x002_target)(ctx);
                if ( IsUnwinding && !TryResumeAt(33719768u) ) return;
                resume_33719768:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719744u,2,false) + CPUTiming.FetchCycles(33719776u,3,false);
                ctx.R0 = Loads.Halfword(ctx.R4);
                ctx.R1 = ctx.R7 + (ctx.R0 << 6);
                ctx.R0 = Loads.Word(ctx.R1 + 44u);
                uint sub_0x080_tmp = ctx.R0;
                uint cmp_0x002_b = 0u;
                uint cmp_0x002_result = sub_0x080_tmp - cmp_0x002_b;
                ctx.N = (int)cmp_0x002_result < 0;
                ctx.Z = cmp_0x002_result == 0u;
                ctx.C = sub_0x080_tmp >= cmp_0x002_b;
                ctx.V = (int)((sub_0x080_tmp ^ cmp_0x002_b) & (sub_0x080_tmp ^ cmp_0x002_result)) < 0;
                if ( ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33719916u,false);
                    goto branch_509;
                }
                // R8, R9 and R10 take the same roles as in the first phase. The slot buffer
                // restarts at SP+8, so the first phase's slots are overwritten.
                Scheduler.Cycles += CPUTiming.FetchCycles(33719776u,5,false) + CPUTiming.FetchCycles(33719808u,1,false);
                ctx.R8 = Loads.Word(ctx.R1 + 36u);
                ctx.R9 = ctx.R13 + 8u;
                ctx.R0 = ctx.R9;
                ctx.R1 = ctx.R8;
                ctx.R2 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720160u,true);
                ctx.R14 = 33719812u;
                PushActiveCall(33719812u);
                Funcs.FUN_02028760(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33719812u) ) return;
                resume_33719812:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719808u,3,false);
                ctx.R8 = Loads.Word(ctx.R8 + 12u);
                ctx.R10 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33719860u,false);
                goto resume_33719860;
                resume_33719824:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719808u,4,false) + CPUTiming.FetchCycles(33719840u,1,false);
                NoteBlock(ctx,33719824u);
                if ( Scheduler.Cycles >= Scheduler.NextEvent ) HandleEvents(ctx,33719824u);
                // Same slot arithmetic as the first phase: R10 = 1 gives SP+24.
                ctx.R0 = ctx.R9 + (ctx.R10 << 4);
                ctx.R1 = ctx.R8;
                ctx.R2 = ctx.R6;
                ctx.R10 = ctx.R10 + 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720160u,true);
                ctx.R14 = 33719844u;
                PushActiveCall(33719844u);
                Funcs.FUN_02028760(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33719844u) ) return;
                resume_33719844:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719840u,3,false);
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R9;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720212u,true);
                ctx.R14 = 33719856u;
                PushActiveCall(33719856u);
                Funcs.FUN_02028794(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33719856u) ) return;
                resume_33719856:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719840u,1,false);
                ctx.R8 = Loads.Word(ctx.R8 + 12u);
                resume_33719860:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719840u,2,false);
                // The loop continues while the node link in R8 is nonzero.
                uint sub_0x148_tmp = ctx.R8;
                uint cmp_0x003_b = 0u;
                uint cmp_0x003_result = sub_0x148_tmp - cmp_0x003_b;
                ctx.N = (int)cmp_0x003_result < 0;
                ctx.Z = cmp_0x003_result == 0u;
                ctx.C = sub_0x148_tmp >= cmp_0x003_b;
                ctx.V = (int)((sub_0x148_tmp ^ cmp_0x003_b) & (sub_0x148_tmp ^ cmp_0x003_result)) < 0;
                if ( !ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33719824u,false);
                    goto resume_33719824;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33719840u,1,false);
                Scheduler.Cycles += CPUTiming.JumpCycles(33719876u,false);
                goto resume_33719876;
                resume_33719872:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719872u,1,false);
                NoteBlock(ctx,33719872u);
                if ( Scheduler.Cycles >= Scheduler.NextEvent ) HandleEvents(ctx,33719872u);
                // Walks forward through the word at offset 8, as in the first phase.
                ctx.R9 = ctx.R0;
                resume_33719876:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719872u,3,false);
                ctx.R0 = Loads.Word(ctx.R9 + 8u);
                uint sub_0x17a_tmp = ctx.R0;
                ctx.Z = sub_0x17a_tmp == 0u;
                if ( !ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33719872u,false);
                    goto resume_33719872;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33719872u,1,false);
                Scheduler.Cycles += CPUTiming.JumpCycles(33719908u,false);
                goto resume_33719908;
                resume_33719892:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719872u,3,false);
                NoteBlock(ctx,33719892u);
                if ( Scheduler.Cycles >= Scheduler.NextEvent ) HandleEvents(ctx,33719892u);
                // Walks back through the word at slot+12, passing each slot with R6 to
                // FUN_02028800.
                ctx.R0 = ctx.R9;
                ctx.R1 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720320u,true);
                ctx.R14 = 33719904u;
                PushActiveCall(33719904u);
                Funcs.FUN_02028800(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33719904u) ) return;
                resume_33719904:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719904u,1,false);
                ctx.R9 = Loads.Word(ctx.R9 + 12u);
                resume_33719908:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719904u,2,false);
                uint sub_0x1d4_tmp = ctx.R9;
                uint cmp_0x004_b = 0u;
                uint cmp_0x004_result = sub_0x1d4_tmp - cmp_0x004_b;
                ctx.N = (int)cmp_0x004_result < 0;
                ctx.Z = cmp_0x004_result == 0u;
                ctx.C = sub_0x1d4_tmp >= cmp_0x004_b;
                ctx.V = (int)((sub_0x1d4_tmp ^ cmp_0x004_b) & (sub_0x1d4_tmp ^ cmp_0x004_result)) < 0;
                if ( !ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33719892u,false);
                    goto resume_33719892;
                }
                // The third phase uses object 34769672 with entry offsets +60 and +52. R7, R8 and
                // R9 now serve as node, slot base and slot index, because the entry base in R7 is
                // not needed after the lookup at the next block.
                branch_509:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719904u,5,false);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33720152u);
                ctx.R0 = 34769672u;
                Memory.Write32(ctx.R4 + 88u,ctx.R0);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 8u);
                uint call_0x003_target = ctx.R1;
                ctx.R14 = 33719936u;
                Scheduler.Cycles += CPUTiming.JumpCycles(call_0x003_target,(call_0x003_target & 1u) != 0);
                ctx.R14 = 33719936u;
                LookupFunc(call_0x003_target)(ctx);
                if ( IsUnwinding && !TryResumeAt(33719936u) ) return;
                resume_33719936:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719936u,5,false);
                ctx.R0 = Loads.Halfword(ctx.R4);
                ctx.R1 = ctx.R7 + (ctx.R0 << 6);
                ctx.R0 = Loads.Word(ctx.R1 + 60u);
                uint sub_0x1fc_tmp = ctx.R0;
                uint cmp_0x005_b = 0u;
                uint cmp_0x005_result = sub_0x1fc_tmp - cmp_0x005_b;
                ctx.N = (int)cmp_0x005_result < 0;
                ctx.Z = cmp_0x005_result == 0u;
                ctx.C = sub_0x1fc_tmp >= cmp_0x005_b;
                ctx.V = (int)((sub_0x1fc_tmp ^ cmp_0x005_b) & (sub_0x1fc_tmp ^ cmp_0x005_result)) < 0;
                if ( ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33720084u,false);
                    goto branch_589;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33719936u,3,false) + CPUTiming.FetchCycles(33719968u,3,false);
                // R7 is overwritten here, after R1 already holds the entry address, so the array
                // base is lost for the rest of the method.
                ctx.R7 = Loads.Word(ctx.R1 + 52u);
                ctx.R8 = ctx.R13 + 8u;
                ctx.R0 = ctx.R8;
                ctx.R1 = ctx.R7;
                ctx.R2 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720160u,true);
                ctx.R14 = 33719980u;
                PushActiveCall(33719980u);
                Funcs.FUN_02028760(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33719980u) ) return;
                resume_33719980:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719968u,3,false);
                ctx.R7 = Loads.Word(ctx.R7 + 12u);
                ctx.R9 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720028u,false);
                goto resume_33720028;
                resume_33719992:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33719968u,2,false) + CPUTiming.FetchCycles(33720000u,3,false);
                NoteBlock(ctx,33719992u);
                if ( Scheduler.Cycles >= Scheduler.NextEvent ) HandleEvents(ctx,33719992u);
                // The slot address is R8 + R9*16, the same arithmetic with the registers shifted
                // down by one.
                ctx.R0 = ctx.R8 + (ctx.R9 << 4);
                ctx.R1 = ctx.R7;
                ctx.R2 = ctx.R6;
                ctx.R9 = ctx.R9 + 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720160u,true);
                ctx.R14 = 33720012u;
                PushActiveCall(33720012u);
                Funcs.FUN_02028760(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33720012u) ) return;
                resume_33720012:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33720000u,3,false);
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R8;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720212u,true);
                ctx.R14 = 33720024u;
                PushActiveCall(33720024u);
                Funcs.FUN_02028794(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33720024u) ) return;
                resume_33720024:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33720000u,1,false);
                ctx.R7 = Loads.Word(ctx.R7 + 12u);
                resume_33720028:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33720000u,1,false) + CPUTiming.FetchCycles(33720032u,1,false);
                // The loop continues while the node link in R7 is nonzero.
                uint sub_0x270_tmp = ctx.R7;
                uint cmp_0x006_b = 0u;
                uint cmp_0x006_result = sub_0x270_tmp - cmp_0x006_b;
                ctx.N = (int)cmp_0x006_result < 0;
                ctx.Z = cmp_0x006_result == 0u;
                ctx.C = sub_0x270_tmp >= cmp_0x006_b;
                ctx.V = (int)((sub_0x270_tmp ^ cmp_0x006_b) & (sub_0x270_tmp ^ cmp_0x006_result)) < 0;
                if ( !ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33719992u,false);
                    goto resume_33719992;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33720032u,1,false);
                Scheduler.Cycles += CPUTiming.JumpCycles(33720044u,false);
                goto resume_33720044;
                resume_33720040:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33720032u,1,false);
                NoteBlock(ctx,33720040u);
                if ( Scheduler.Cycles >= Scheduler.NextEvent ) HandleEvents(ctx,33720040u);
                // Walks forward through the word at offset 8, with R8 as the slot cursor.
                ctx.R8 = ctx.R0;
                resume_33720044:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33720032u,3,false);
                ctx.R0 = Loads.Word(ctx.R8 + 8u);
                uint sub_0x2a2_tmp = ctx.R0;
                ctx.Z = sub_0x2a2_tmp == 0u;
                if ( !ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33720040u,false);
                    goto resume_33720040;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33720032u,1,false);
                Scheduler.Cycles += CPUTiming.JumpCycles(33720076u,false);
                goto resume_33720076;
                resume_33720060:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33720032u,1,false) + CPUTiming.FetchCycles(33720064u,2,false);
                NoteBlock(ctx,33720060u);
                if ( Scheduler.Cycles >= Scheduler.NextEvent ) HandleEvents(ctx,33720060u);
                // Walks back through the word at slot+12, calling FUN_02028800 with R6 for each
                // slot.
                ctx.R0 = ctx.R8;
                ctx.R1 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720320u,true);
                ctx.R14 = 33720072u;
                PushActiveCall(33720072u);
                Funcs.FUN_02028800(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33720072u) ) return;
                resume_33720072:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33720064u,1,false);
                ctx.R8 = Loads.Word(ctx.R8 + 12u);
                resume_33720076:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33720064u,2,false);
                uint sub_0x2c8_tmp = ctx.R8;
                uint cmp_0x007_b = 0u;
                uint cmp_0x007_result = sub_0x2c8_tmp - cmp_0x007_b;
                ctx.N = (int)cmp_0x007_result < 0;
                ctx.Z = cmp_0x007_result == 0u;
                ctx.C = sub_0x2c8_tmp >= cmp_0x007_b;
                ctx.V = (int)((sub_0x2c8_tmp ^ cmp_0x007_b) & (sub_0x2c8_tmp ^ cmp_0x007_result)) < 0;
                if ( !ctx.Z ) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33720060u,false);
                    goto resume_33720060;
                }
                // This point is reached after the third phase, or directly when the word at
                // entry+60 is zero. FUN_02004984 is called with registers as the phases left them.
                branch_589:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33720064u,1,false);
                Scheduler.Cycles += CPUTiming.JumpCycles(33573252u,false);
                ctx.R14 = 33720088u;
                PushActiveCall(33720088u);
                Funcs.FUN_02004984(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33720088u) ) return;
                resume_33720088:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33720064u,2,false) + CPUTiming.FetchCycles(33720096u,5,false);
                // The word at R4+16 is shifted left by one with bit 0 set: 5 becomes 11, and
                // 0x80000000 becomes 1 because the top bit is shifted out. The result is written
                // as a full word to fixed address 67110208.
                ctx.R2 = Loads.Word(ctx.R4 + 16u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33720156u);
                ctx.R1 = 67110208u;
                ctx.R2 = ctx.R2 << 1;
                ctx.R2 = ctx.R2 | 1u;
                Memory.Write32(ctx.R1,ctx.R2);
                // R5 still holds the 1 set near the start, so the halfword at R4+8 becomes 1.
                Memory.Write16(ctx.R4 + 8u,(ushort)ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33573272u,false);
                ctx.R14 = 33720116u;
                PushActiveCall(33720116u);
                Funcs.FUN_02004998(ctx);
                PopActiveCall();
                if ( IsUnwinding && !TryResumeAt(33720116u) ) return;
                resume_33720116:;
                // The epilogue adds 1 cycle and raises SP by 8 and 4096 back to the save area. It
                // reloads R4–R10 and the saved return word, then adds 32 to restore the entry
                // value S.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33720096u,3,false);
                ctx.R13 = ctx.R13 + 8u;
                ctx.R13 = ctx.R13 + 4096u;
                uint sub_0x338_load_addr = ctx.R13;
                uint sub_0x338_load_start = sub_0x338_load_addr;
                ctx.R4 = Memory.Read32(sub_0x338_load_start);
                ctx.R5 = Memory.Read32(sub_0x338_load_start + 4u);
                ctx.R6 = Memory.Read32(sub_0x338_load_start + 8u);
                ctx.R7 = Memory.Read32(sub_0x338_load_start + 12u);
                ctx.R8 = Memory.Read32(sub_0x338_load_start + 16u);
                ctx.R9 = Memory.Read32(sub_0x338_load_start + 20u);
                ctx.R10 = Memory.Read32(sub_0x338_load_start + 24u);
                // The return word comes from the saved-R14 slot. If it equals call_return, the
                // method skips the dispatch, updates CPSR and returns to its C# caller.
                uint sub_0x338_load_0x01c = Memory.Read32(sub_0x338_load_start + 28u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sub_0x338_load_start,8,false);
                ctx.R13 = sub_0x338_load_addr + 32u;
                Scheduler.Cycles += CPUTiming.JumpCycles(sub_0x338_load_0x01c,(sub_0x338_load_0x01c & 1u) != 0);
                // Dispatch runs only when the reloaded word, with bit 0 cleared, differs from
                // call_return. An address matching a block start in this method resumes at that
                // label.
                if ( (sub_0x338_load_0x01c & ~1u) != call_return ) {
                    uint call_return_address;
                    switch (sub_0x338_load_0x01c & ~1u) {
                        case 33719600u: goto resume_33719600;
                        case 33719656u: goto resume_33719656;
                        case 33719692u: goto resume_33719692;
                        case 33719704u: goto resume_33719704;
                        case 33719708u: goto resume_33719708;
                        case 33719724u: goto resume_33719724;
                        case 33719740u: goto resume_33719740;
                        case 33719748u: goto branch_437;
                        case 33719768u: goto resume_33719768;
                        case 33719824u: goto resume_33719824;
                        case 33719860u: goto resume_33719860;
                        case 33719872u: goto resume_33719872;
                        case 33719876u: goto resume_33719876;
                        case 33719892u: goto resume_33719892;
                        case 33719908u: goto resume_33719908;
                        case 33719916u: goto branch_509;
                        case 33719936u: goto resume_33719936;
                        case 33719992u: goto resume_33719992;
                        case 33720028u: goto resume_33720028;
                        case 33720040u: goto resume_33720040;
                        case 33720044u: goto resume_33720044;
                        case 33720060u: goto resume_33720060;
                        case 33720076u: goto resume_33720076;
                        case 33720084u: goto branch_589;
                        default: break;
                    }
                    // Unsigned wraparound lets one comparison test both bounds of 33719502 up to
                    // 33720159. 33720000 gives 498, which is below 658, so it throws because it is
                    // not a listed block start. 33719400 wraps to 4294967194, and so does the
                    // entry address 33719500, so neither throws and both go to IndirectJump.
                    if ( ((sub_0x338_load_0x01c & ~1u) - 33719502u) < 658u ) {
                        throw JumpError("FUN_020284CC", 33720124u, sub_0x338_load_0x01c);
                    }
                    // R14's current value is captured before IndirectJump runs, and TailJump
                    // receives it together with call_return once the jump to the reloaded address
                    // has been made.
                    call_return_address = ctx.R14;
                    IndirectJump(ctx,sub_0x338_load_0x01c);
                    TailJump(ctx,call_return_address,call_return);
                }
                // Only bit 5 of CPSR, the Thumb state bit, changes, taking bit 0 of the return
                // address; all other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((sub_0x338_load_0x01c & 1u) << 5),255);
            }
        }
    }
}
