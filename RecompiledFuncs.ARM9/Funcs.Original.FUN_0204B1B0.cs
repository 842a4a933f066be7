/*
 * Runs one Thumb routine over the register context, emulated memory and cycle scheduler. After
 * saving R4–R7 and LR, it runs a set-up phase steered by bytes from 35256273 on, by FUN_0203C2F8
 * results and by 4-byte entries at 34594368. It then copies two tables, from 34483912 and
 * 34483882, into its frame. An outer loop around FUN_02045898 holds a selection loop that takes an
 * index from FUN_02041340, tests it through a chain of calls and may add an amount to the halfword
 * at 35256254, clamped at 65535. R5 is the outer loop's exit flag and becomes the return value in
 * R0.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Runs the Thumb routine at 0x0204B1B0 against the registers in ctx and emulated memory.
        /// It pushes R4–R7 and LR, then reserves 180 more bytes, for a 200-byte frame. On return,
        /// R0 holds the value R5 had just before the epilogue. Every call site and branch target
        /// has a label, so a run can re-enter partway through; the resume list at the top and the
        /// return switch at the bottom must name the same places.
        /// </summary>
        public static void FUN_0204B1B0(LibRecomp.RecompContext ctx) {
            // The entry address is the number in the routine's name: 0x0204B1B0 = 33862064.
            Recomp.NoteEntry(33862064u);
            // This is the caller's return address with bit 0 cleared. Bit 0 of an interworking
            // return address marks Thumb state, so clearing it lets the final comparison match
            // whichever state the caller returns to.
            uint _thumbRA = ctx.R14 & 4294967294u;
            // Each resume key is a code address inside this routine. A call-site key leads to the
            // label just after that call. Any other key leads to the block label of the same
            // address, for example 33862138 = 0x0204B1FA → LAB_0204B1FA. A match skips the
            // prologue, so ctx must already hold the registers and stack pointer of that point. If
            // no key matches, execution falls through into the normal prologue.
            if (Recomp.HasPendingResume) {
                // The tests run in ascending address order and stop at the first match. A
                // call-site key such as this one (33862072, the FUN_020A532C call) lands on the
                // label after its call, so the frame carries on as though the callee had just
                // returned. The entry block 33862064 has no test: a resume there falls through
                // into the prologue, which is that block. Every block key here is also a case in
                // the return switch. A call-site key appears there only when a branch also targets
                // that label, as with 33862162 or 33863302.
                if (Recomp.TakePendingResume(33862072u)) goto __after_call_020A532C;
                if (Recomp.TakePendingResume(33862086u)) goto __after_call_0205C264;
                if (Recomp.TakePendingResume(33862092u)) goto __after_call_0205C7B4;
                if (Recomp.TakePendingResume(33862098u)) goto __after_call_0203C0D8;
                if (Recomp.TakePendingResume(33862112u)) goto __after_call_0203C160;
                if (Recomp.TakePendingResume(33862116u)) goto __after_call_0203C2F8;
                if (Recomp.TakePendingResume(33862130u)) goto __after_call_0203C0D8_1;
                if (Recomp.TakePendingResume(33862136u)) goto __after_call_0205C7B4_1;
                // 33862138 is the first plain block key in the list. Its label begins with its own
                // NoteBlock and event poll, so a resume there repeats that block's bookkeeping
                // before calling FUN_0205C264. The R0 it passes is whatever ctx holds at resume
                // time, since the two ways of reaching this label in normal flow load R0 before
                // arriving.
                if (Recomp.TakePendingResume(33862138u)) goto LAB_0204B1FA;
                if (Recomp.TakePendingResume(33862142u)) goto __after_call_0205C264_1;
                if (Recomp.TakePendingResume(33862144u)) goto LAB_0204B200;
                if (Recomp.TakePendingResume(33862150u)) goto __after_call_0203C0D8_2;
                // 33862162 is a call-return label that is also a branch target. The nonzero-byte
                // test after the first FUN_0203C0D8 call jumps straight to it, so a resume there
                // may follow either the FUN_02075C14 call or that skip.
                if (Recomp.TakePendingResume(33862162u)) goto __after_call_02075C14;
                if (Recomp.TakePendingResume(33862186u)) goto LAB_0204B22A;
                if (Recomp.TakePendingResume(33862214u)) goto __after_call_0203C0D8_3;
                if (Recomp.TakePendingResume(33862220u)) goto __after_call_0203C160_1;
                if (Recomp.TakePendingResume(33862224u)) goto __after_call_0203C2F8_1;
                if (Recomp.TakePendingResume(33862234u)) goto __after_call_0203C0D8_4;
                if (Recomp.TakePendingResume(33862244u)) goto __after_call_0203C0D8_5;
                if (Recomp.TakePendingResume(33862252u)) goto __after_call_0205C7B4_2;
                if (Recomp.TakePendingResume(33862256u)) goto LAB_0204B270;
                if (Recomp.TakePendingResume(33862268u)) goto __after_call_0204B01C;
                if (Recomp.TakePendingResume(33862274u)) goto LAB_0204B282;
                if (Recomp.TakePendingResume(33862276u)) goto LAB_0204B284;
                if (Recomp.TakePendingResume(33862282u)) goto __after_call_0203C160_2;
                if (Recomp.TakePendingResume(33862288u)) goto LAB_0204B290;
                if (Recomp.TakePendingResume(33862302u)) goto LAB_0204B29E;
                if (Recomp.TakePendingResume(33862314u)) goto LAB_0204B2AA;
                // 33862334 is the FUN_02045898 call site. A resume there re-enters with R0 taken
                // as that call's result and goes straight to its three-way split, without
                // rebuilding the stack arguments at sp, sp+4 and sp+8.
                if (Recomp.TakePendingResume(33862334u)) goto __after_call_02045898;
                if (Recomp.TakePendingResume(33862344u)) goto LAB_0204B2C8;
                if (Recomp.TakePendingResume(33862346u)) goto LAB_0204B2CA;
                if (Recomp.TakePendingResume(33862352u)) goto __after_call_0203C160_3;
                if (Recomp.TakePendingResume(33862364u)) goto LAB_0204B2DC;
                if (Recomp.TakePendingResume(33862368u)) goto __after_call_0203D358;
                if (Recomp.TakePendingResume(33862376u)) goto LAB_0204B2E8;
                if (Recomp.TakePendingResume(33862388u)) goto __after_call_02041340;
                if (Recomp.TakePendingResume(33862398u)) goto __after_call_0205C7B4_3;
                if (Recomp.TakePendingResume(33862404u)) goto __after_call_0203C160_4;
                if (Recomp.TakePendingResume(33862408u)) goto LAB_0204B308;
                if (Recomp.TakePendingResume(33862414u)) goto LAB_0204B30E;
                if (Recomp.TakePendingResume(33862432u)) goto LAB_0204B320;
                if (Recomp.TakePendingResume(33862470u)) goto __after_call_02076268;
                if (Recomp.TakePendingResume(33862476u)) goto LAB_0204B34C;
                if (Recomp.TakePendingResume(33862482u)) goto LAB_0204B352;
                if (Recomp.TakePendingResume(33862488u)) goto __after_call_02075C00;
                if (Recomp.TakePendingResume(33862492u)) goto LAB_0204B35C;
                if (Recomp.TakePendingResume(33862498u)) goto __after_call_0205C7B4_4;
                if (Recomp.TakePendingResume(33862504u)) goto __after_call_0203C160_5;
                if (Recomp.TakePendingResume(33862506u)) goto LAB_0204B36A;
                if (Recomp.TakePendingResume(33862510u)) goto LAB_0204B36E;
                if (Recomp.TakePendingResume(33862516u)) goto __after_call_0203FC2C;
                if (Recomp.TakePendingResume(33862530u)) goto LAB_0204B382;
                if (Recomp.TakePendingResume(33862552u)) goto __after_call_02025A28;
                if (Recomp.TakePendingResume(33862554u)) goto LAB_0204B39A;
                if (Recomp.TakePendingResume(33862558u)) goto __after_call_0203C0D8_6;
                if (Recomp.TakePendingResume(33862560u)) goto LAB_0204B3A0;
                if (Recomp.TakePendingResume(33862566u)) goto LAB_0204B3A6;
                if (Recomp.TakePendingResume(33862614u)) goto LAB_0204B3D6;
                if (Recomp.TakePendingResume(33862624u)) goto LAB_0204B3E0;
                if (Recomp.TakePendingResume(33862636u)) goto LAB_0204B3EC;
                if (Recomp.TakePendingResume(33862640u)) goto LAB_0204B3F0;
                if (Recomp.TakePendingResume(33862646u)) goto LAB_0204B3F6;
                if (Recomp.TakePendingResume(33862658u)) goto __after_call_02075BC4;
                if (Recomp.TakePendingResume(33862670u)) goto __after_call_02075CCC;
                if (Recomp.TakePendingResume(33862678u)) goto LAB_0204B416;
                if (Recomp.TakePendingResume(33862686u)) goto __after_call_0203C8C0;
                if (Recomp.TakePendingResume(33862692u)) goto __after_call_020750A0;
                if (Recomp.TakePendingResume(33862700u)) goto __after_call_02025A28_1;
                if (Recomp.TakePendingResume(33862706u)) goto __after_call_0203E918;
                if (Recomp.TakePendingResume(33862714u)) goto __after_call_02025A68;
                if (Recomp.TakePendingResume(33862724u)) goto __after_call_02025A68_1;
                if (Recomp.TakePendingResume(33862730u)) goto __after_call_0203D284;
                if (Recomp.TakePendingResume(33862740u)) goto __after_call_0205C7B4_5;
                if (Recomp.TakePendingResume(33862744u)) goto LAB_0204B458;
                if (Recomp.TakePendingResume(33862756u)) goto __after_call_0205C7B4_6;
                if (Recomp.TakePendingResume(33862760u)) goto LAB_0204B468;
                if (Recomp.TakePendingResume(33862774u)) goto __after_call_0205C7B4_7;
                if (Recomp.TakePendingResume(33862786u)) goto LAB_0204B482;
                if (Recomp.TakePendingResume(33862798u)) goto LAB_0204B48E;
                if (Recomp.TakePendingResume(33862804u)) goto __after_call_0203C0D8_7;
                if (Recomp.TakePendingResume(33862808u)) goto LAB_0204B498;
                // No key lies between 33862808 and 33862948. The literal words read from 33862820
                // through 33862944 fill that gap, and no instruction in it can be a resume point.
                // 33862948 is the first instruction after them.
                if (Recomp.TakePendingResume(33862948u)) goto LAB_0204B524;
                if (Recomp.TakePendingResume(33862952u)) goto __after_call_0203C160_6;
                if (Recomp.TakePendingResume(33862972u)) goto __after_call_020405C0;
                if (Recomp.TakePendingResume(33862988u)) goto LAB_0204B54C;
                if (Recomp.TakePendingResume(33862996u)) goto __after_call_02025A68_2;
                if (Recomp.TakePendingResume(33863002u)) goto __after_call_0203E918_1;
                if (Recomp.TakePendingResume(33863014u)) goto __after_call_02025A68_3;
                if (Recomp.TakePendingResume(33863020u)) goto __after_call_0203C0D8_8;
                if (Recomp.TakePendingResume(33863024u)) goto __after_call_0203C2F8_2;
                if (Recomp.TakePendingResume(33863032u)) goto LAB_0204B578;
                if (Recomp.TakePendingResume(33863038u)) goto __after_call_0203E918_2;
                if (Recomp.TakePendingResume(33863048u)) goto __after_call_02075840;
                if (Recomp.TakePendingResume(33863070u)) goto LAB_0204B59E;
                if (Recomp.TakePendingResume(33863078u)) goto __after_call_02075C50;
                if (Recomp.TakePendingResume(33863086u)) goto __after_call_020185E8;
                if (Recomp.TakePendingResume(33863096u)) goto __after_call_02025A68_4;
                if (Recomp.TakePendingResume(33863108u)) goto __after_call_02025A68_5;
                if (Recomp.TakePendingResume(33863114u)) goto __after_call_0203C0D8_9;
                if (Recomp.TakePendingResume(33863120u)) goto LAB_0204B5D0;
                if (Recomp.TakePendingResume(33863136u)) goto LAB_0204B5E0;
                if (Recomp.TakePendingResume(33863138u)) goto LAB_0204B5E2;
                if (Recomp.TakePendingResume(33863142u)) goto __after_call_0203C0D8_10;
                if (Recomp.TakePendingResume(33863158u)) goto LAB_0204B5F6;
                if (Recomp.TakePendingResume(33863164u)) goto LAB_0204B5FC;
                if (Recomp.TakePendingResume(33863184u)) goto LAB_0204B610;
                if (Recomp.TakePendingResume(33863206u)) goto __after_call_02025A68_6;
                if (Recomp.TakePendingResume(33863212u)) goto __after_call_0203C0D8_11;
                if (Recomp.TakePendingResume(33863228u)) goto __after_call_0204B01C_1;
                if (Recomp.TakePendingResume(33863234u)) goto LAB_0204B642;
                if (Recomp.TakePendingResume(33863238u)) goto LAB_0204B646;
                if (Recomp.TakePendingResume(33863240u)) goto LAB_0204B648;
                if (Recomp.TakePendingResume(33863244u)) goto __after_call_0203C0D8_12;
                if (Recomp.TakePendingResume(33863246u)) goto LAB_0204B64E;
                if (Recomp.TakePendingResume(33863252u)) goto LAB_0204B654;
                if (Recomp.TakePendingResume(33863258u)) goto __after_call_0203C160_7;
                if (Recomp.TakePendingResume(33863268u)) goto __after_call_0203FC2C_1;
                if (Recomp.TakePendingResume(33863274u)) goto __after_call_0203C160_8;
                if (Recomp.TakePendingResume(33863276u)) goto LAB_0204B66C;
                if (Recomp.TakePendingResume(33863288u)) goto __after_call_0203C0D8_13;
                if (Recomp.TakePendingResume(33863296u)) goto __after_call_0205C264_2;
                // The last key, 33863302, is the final FUN_0205C7B4 call site. Its label is the
                // epilogue, so a resume there copies R5 into R0, releases the frame, pops the
                // saved registers and returns, with no further calls.
                if (Recomp.TakePendingResume(33863302u)) goto __after_call_0205C7B4_8;
            }
            // The first argument steps in 32s (33862048, 33862080, 33862112, ...), naming the
            // aligned 32-byte block that holds the fetched instructions. The second argument is
            // the instruction count, and true marks Thumb code.
            Scheduler.Cycles += CPUTiming.FetchCycles(33862048u, 4, true);
            // NoteBlock gets the same address that the event poll on the next line uses. Every
            // block below that polls for events repeats this pair with its own address, so the two
            // must be kept in step when a block is split or moved.
            Recomp.NoteBlock(ctx, 33862064u);
            // Events run only once the cycle count reaches NextEvent. The address passed here is
            // also a resume key, so a resume can land back on this block.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33862064u);
            // The stores lay out R4 at sp-20, R5 at sp-16, R6 at sp-12, R7 at sp-8 and LR at sp-4.
            // The epilogue reads the same offsets, so the two orders must stay identical.
            uint tmp28 = ctx.R13;
            // Five words below sp are written before sp moves, so the stores address from tmp29
            // directly. R4 goes lowest and LR highest, matching a Thumb PUSH, which stores
            // lower-numbered registers at lower addresses.
            uint tmp29 = tmp28 - 20u;
            Memory.Write32(tmp29, ctx.R4);
            Memory.Write32(tmp29 + 4u, ctx.R5);
            Memory.Write32(tmp29 + 8u, ctx.R6);
            Memory.Write32(tmp29 + 12u, ctx.R7);
            // LR is saved with bit 0 intact. The epilogue reloads this word and uses that bit to
            // charge the return jump and to set the CPSR Thumb bit. Storing it cleared would
            // change both.
            Memory.Write32(tmp29 + 16u, ctx.R14);
            // The five words are stored back to back, so the saving for sequential access is taken
            // off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp29, 5, true);
            // sp is lowered only after the five stores, and to the same address tmp29 held. With
            // an entry sp of S, R13 is now S - 20, and the saved R4 sits at R13 + 0 until the
            // locals are reserved.
            uint tmp26 = (tmp28 - 20u);
            ctx.R13 = tmp26;
            // This reserves 180 bytes of locals. sp+0..8 hold stack arguments, sp+12..40 are
            // scratch words, sp+44..71 hold 14 halfwords and sp+72..103 hold 8 words. The buffer
            // starts at sp+104, sp+120..147 and sp+148..179 hold second copies, and 148 + 32 = 180
            // ends exactly at the top.
            uint tmp27 = (tmp26 - 180u);
            // From here R13 is the entry sp minus 200, and every sp+N offset in this routine is
            // measured from it. With an entry sp of S, sp+180 is S - 20, the saved R4. The locals
            // therefore occupy sp+0 through sp+179 with no gap and no overlap.
            ctx.R13 = tmp27;
            // The first argument is the callee's address: 34231084 = 0x020A532C.
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // The return address is the call site plus one: 33862072 + 1 = 33862073. The odd bit
            // asks for a return in Thumb state.
            ctx.R14 = 33862073u;
            // Push and Pop bracket every call, so the active-call stack always names the call site
            // currently running.
            Recomp.PushActiveCall(33862072u);
            // No argument register is set for this first call, so FUN_020A532C receives R0–R3 as
            // the caller left them. Only R14 changes, to the return address just written.
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // While an unwind is in progress, this frame returns at once unless TryResumeAt
            // accepts this call site. If it does, execution carries on at the label below as if
            // the call had returned.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862072u)) return;
            __after_call_020A532C:;
            // Two fetch charges are added here because the instructions that run after the call
            // span the 32-byte block at 33862048 and the one at 33862080.
            Scheduler.Cycles += CPUTiming.FetchCycles(33862048u, 4, true) + CPUTiming.FetchCycles(33862080u, 3, true);
            // ReadWordCycles takes the literal-pool address, and the constant read from it is
            // written inline on the next line. Pool address 33862820 always yields 34590188 in
            // this routine.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862820u);
            ctx.R0 = 34590188u;
            // R5 is set to 0 here and is not reassigned by this routine on the straight path. It
            // is therefore the halfword stored at 34590190 next, the R0 passed to FUN_0205C7B4 and
            // to FUN_0205C264 on that path, and the value the epilogue returns in R0.
            uint tmp30 = 0u;
            ctx.R5 = tmp30;
            // This writes the halfword at 34590188 + 2 = 34590190, using R5, which was just set to
            // 0.
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R5);
            // R0 = 1 is the argument for FUN_0205C264. R4 also becomes 1 and is reused after the
            // calls. It is the halfword written to 34590190 when FUN_0203C2F8 returns 2, the R1
            // passed to FUN_02075C14, and the byte stored at 35256273 on the other branch.
            ctx.R0 = 1u;
            uint tmp31 = 1u;
            // A flag-setting move of the constant 1 leaves N false and Z false. The flags are kept
            // in ctx so that any later code reading them sees the same state.
            ctx.N = ((int)tmp31) < 0;
            ctx.Z = tmp31 == 0;
            ctx.R4 = tmp31;
            // FUN_0205C264 is called three times in this routine: here with 1, at LAB_0204B1FA
            // with R5 or 0, and on the exit tail with 0. Each of the later two calls leads only to
            // the epilogue.
            Scheduler.Cycles += CPUTiming.JumpCycles(33931876u, true);
            ctx.R14 = 33862087u;
            Recomp.PushActiveCall(33862086u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862086u)) return;
            __after_call_0205C264:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862080u, 3, true);
            // FUN_0205C7B4 is called here with 1. Later calls pass 1 before each retry or
            // rejection, R5 on the straight path and after the sp+106 check, and 0 on the way out.
            uint tmp32 = 1u;
            ctx.N = ((int)tmp32) < 0;
            ctx.Z = tmp32 == 0;
            ctx.R0 = tmp32;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33862093u;
            Recomp.PushActiveCall(33862092u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862092u)) return;
            __after_call_0205C7B4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862080u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862824u);
            // FUN_0203C0D8 is called many times in this routine, each time with a 32-bit literal
            // read from a pool address just before. This routine never inspects these values
            // itself; it only hands them over in R0.
            ctx.R0 = 3069538622u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33862099u;
            Recomp.PushActiveCall(33862098u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862098u)) return;
            __after_call_0203C0D8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862080u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862828u);
            // R6 keeps 35256273 across the following calls. LAB_0204B200 stores through it without
            // reloading, while the code after __after_call_02075C14 loads the same address again
            // into R1.
            ctx.R6 = 35256273u;
            // This reads the byte at 35256273 + R5 (R5 is 0 here), sign-extended, so stored values
            // 0x80–0xFF compare as negative.
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R6 + ctx.R5));
            uint tmp33 = ctx.R0;
            uint tmp34 = 0u;
            // The compare with 0 is carried out as a full subtraction so that all four flags are
            // set as a CMP would set them, though only Z feeds the branch below.
            uint tmp35 = tmp33 - tmp34;
            ctx.N = ((int)tmp35) < 0;
            ctx.Z = tmp35 == 0;
            ctx.C = tmp33 >= tmp34;
            // For a subtraction, V is set when the operands differ in sign and the result's sign
            // differs from the first operand. For example, 0x80000000 - 1 = 0x7FFFFFFF sets V.
            ctx.V = (int)((tmp33 ^ tmp34) & (tmp33 ^ tmp35)) < 0;
            // A nonzero byte skips the whole set-up block and lands just after the FUN_02075C14
            // call.
            if (!ctx.Z) {
                // On this skip R4 is still 1 and R6 still 35256273, and nothing is stored to
                // 35256273. The only write to 34590190 so far is the 0 written after the first
                // call.
                Scheduler.Cycles += CPUTiming.JumpCycles(33862162u, true);
                goto __after_call_02075C14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862080u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862832u);
            ctx.R0 = 358855240u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33862113u;
            Recomp.PushActiveCall(33862112u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862112u)) return;
            __after_call_0203C160:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862112u, 2, true);
            // FUN_0203C2F8 is called with no new argument, so it receives in R0 whatever
            // FUN_0203C160 returned. Its own result is the value tested against 2 below.
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33862117u;
            Recomp.PushActiveCall(33862116u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862116u)) return;
            __after_call_0203C2F8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862112u, 2, true);
            uint tmp36 = ctx.R0;
            uint tmp37 = 2u;
            uint tmp38 = tmp36 - tmp37;
            ctx.N = ((int)tmp38) < 0;
            ctx.Z = tmp38 == 0;
            ctx.C = tmp36 >= tmp37;
            ctx.V = (int)((tmp36 ^ tmp37) & (tmp36 ^ tmp38)) < 0;
            // Only a result of exactly 2 takes the fall-through. Any other value goes to
            // LAB_0204B200.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862144u, true);
                goto LAB_0204B200;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862112u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862820u);
            ctx.R0 = 34590188u;
            // Here 34590190, cleared to 0 earlier, becomes R4, which is 1 on this path. The other
            // branch leaves it at 0 and instead stores R4 into 35256273.
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862836u);
            ctx.R0 = 4227864445u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33862131u;
            Recomp.PushActiveCall(33862130u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862130u)) return;
            __after_call_0203C0D8_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862112u, 3, true);
            uint tmp39 = ctx.R5;
            uint tmp40 = 0u;
            // An ADDS with zero is how a flag-setting register move appears. C and V always come
            // out false, while N and Z follow the value.
            uint tmp41 = tmp39 + tmp40;
            ctx.N = ((int)tmp41) < 0;
            ctx.Z = tmp41 == 0;
            ctx.C = tmp41 < tmp39;
            ctx.V = (int)((tmp39 ^ tmp41) & (tmp40 ^ tmp41)) < 0;
            // R0 is set from R5 by an ADDS with zero, so FUN_0205C7B4 receives 0 on this straight
            // path, not the result of the FUN_0203C0D8 call before it.
            ctx.R0 = tmp41;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33862137u;
            Recomp.PushActiveCall(33862136u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862136u)) return;
            __after_call_0205C7B4_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862112u, 1, true);
            uint tmp42 = ctx.R5;
            uint tmp43 = 0u;
            uint tmp44 = tmp42 + tmp43;
            ctx.N = ((int)tmp44) < 0;
            ctx.Z = tmp44 == 0;
            ctx.C = tmp44 < tmp42;
            ctx.V = (int)((tmp42 ^ tmp44) & (tmp43 ^ tmp44)) < 0;
            // R0 is reloaded from R5 after the call, so FUN_0205C264 at LAB_0204B1FA gets R5
            // rather than whatever FUN_0205C7B4 left in R0.
            ctx.R0 = tmp44;
            // Execution also arrives here from the selection path with R0 = 0. On the straight
            // path R0 is R5, so the argument to FUN_0205C264 differs between the two entries.
            LAB_0204B1FA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862112u, 2, true);
            Recomp.NoteBlock(ctx, 33862138u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33862138u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33931876u, true);
            ctx.R14 = 33862143u;
            Recomp.PushActiveCall(33862142u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862142u)) return;
            __after_call_0205C264_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862112u, 1, true);
            // This jumps straight to the epilogue tail, which copies R5 into R0 as the return
            // value.
            Scheduler.Cycles += CPUTiming.JumpCycles(33863302u, true);
            goto __after_call_0205C7B4_8;
            LAB_0204B200:;
            // Reached when FUN_0203C2F8 returned anything other than 2. R4 (1), R5 (0) and R6
            // (35256273) are the values this routine set before the calls, and none of them is
            // reassigned before this point.
            Scheduler.Cycles += CPUTiming.FetchCycles(33862144u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862840u);
            ctx.R0 = 1650754270u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33862151u;
            Recomp.PushActiveCall(33862150u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862150u)) return;
            __after_call_0203C0D8_2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862144u, 6, true);
            // FUN_02075C14 gets R0 = 216, R1 = R4 and R2 = R5, which on this path are 1 and 0. The
            // byte store placed between these moves and the call does not touch R0–R2.
            ctx.R0 = 216u;
            ctx.R1 = ctx.R4;
            uint tmp45 = ctx.R5;
            uint tmp46 = 0u;
            uint tmp47 = tmp45 + tmp46;
            ctx.N = ((int)tmp47) < 0;
            ctx.Z = tmp47 == 0;
            ctx.C = tmp47 < tmp45;
            ctx.V = (int)((tmp45 ^ tmp47) & (tmp46 ^ tmp47)) < 0;
            ctx.R2 = tmp47;
            // This stores R4's low byte to 35256273, the byte tested right after the first
            // FUN_0203C0D8 call, and that test decides whether the set-up block runs.
            Memory.Write8(ctx.R6, (byte)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34036756u, true);
            ctx.R14 = 33862163u;
            Recomp.PushActiveCall(33862162u);
            Funcs.FUN_02075C14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862162u)) return;
            __after_call_02075C14:;
            // Both the skip branch and the FUN_02075C14 return arrive here. The two fetch charges
            // cover instructions in the block at 33862144 and the one at 33862176.
            Scheduler.Cycles += CPUTiming.FetchCycles(33862144u, 7, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(33862176u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862828u);
            // The base 35256273 is loaded fresh into R1 rather than taken from R6, and R0 = 2
            // selects its third byte, 35256275, as the table index.
            ctx.R1 = 35256273u;
            ctx.R0 = 2u;
            // The index is the signed byte at 35256275 (35256273 + 2), times 4 for 4-byte entries.
            // 34594370 = 34594368 + 2, so this reads the second halfword of entry idx; for idx 3
            // that is 34594370 + 12 = 34594382.
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R1 + ctx.R0));
            // idx × 4 is formed with a shift. A negative idx wraps: idx = -1 gives R2 =
            // 0xFFFFFFFC, and 34594370 + 0xFFFFFFFC wraps to 34594366, four bytes below entry 0's
            // second halfword.
            ctx.R2 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862844u);
            ctx.R0 = 34594370u;
            ctx.R2 = Loads.Halfword(ctx.R0 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862848u);
            ctx.R0 = 35256254u;
            // 35256254 is the halfword that the selection loop later raises by R4, clamped at
            // 65535. Here it is only read, for the comparison with the table halfword.
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint tmp48 = ctx.R2;
            uint tmp49 = ctx.R0;
            uint tmp50 = tmp48 - tmp49;
            // Only Z and C are recorded for this compare, because the unsigned test below reads
            // nothing else. N and V keep the values they had from the earlier compare with 2.
            ctx.Z = tmp50 == 0;
            ctx.C = tmp48 >= tmp49;
            // The condition C && !Z means unsigned higher. Only when the table halfword exceeds
            // the halfword at 35256254 does the code skip storing 1 to 35256274.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862186u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33862176u, 2, true);
                ctx.R0 = 1u;
                // The target is R1 + 1 = 35256274, the byte tested at LAB_0204B22A.
                Memory.Write8(ctx.R1 + 1u, (byte)ctx.R0);
            }
            LAB_0204B22A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862176u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862828u);
            // R4 and R5 are reused from here: R4 becomes the base 35256273 and R5 the offset 1. R5
            // = 1 is also the halfword later written to 34590190 at __after_call_0203C0D8_4 on the
            // result-2 path.
            ctx.R4 = 35256273u;
            ctx.R5 = 1u;
            // This reads the byte at 35256273 + 1 = 35256274. Zero skips to LAB_0204B284.
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R4 + ctx.R5));
            uint tmp51 = ctx.R0;
            uint tmp52 = 0u;
            uint tmp53 = tmp51 - tmp52;
            ctx.N = ((int)tmp53) < 0;
            ctx.Z = tmp53 == 0;
            ctx.C = tmp51 >= tmp52;
            ctx.V = (int)((tmp51 ^ tmp52) & (tmp51 ^ tmp53)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862276u, true);
                goto LAB_0204B284;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862176u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862820u);
            ctx.R0 = 34590188u;
            // R6 now holds the offset 2 instead of the address 35256273, so 35256275 is read as R4
            // + R6. LAB_0204B270 reads the same byte the same way without setting either register
            // again.
            ctx.R6 = 2u;
            // The byte at 35256275 is compared with the halfword at 34590188 + 6 = 34590194. If
            // they are equal, the block is skipped.
            ctx.R1 = (uint)((sbyte)Memory.Read8(ctx.R4 + ctx.R6));
            // The halfword at 34590194 is 4 bytes past 34590190, the halfword this routine writes
            // with 0, 1 or R5 at several points.
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            uint tmp54 = ctx.R1;
            uint tmp55 = ctx.R0;
            uint tmp56 = tmp54 - tmp55;
            ctx.N = ((int)tmp56) < 0;
            ctx.Z = tmp56 == 0;
            ctx.C = tmp54 >= tmp55;
            ctx.V = (int)((tmp54 ^ tmp55) & (tmp54 ^ tmp56)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862276u, true);
                goto LAB_0204B284;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862208u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862852u);
            // The same literal, from the same pool address 33862852, is loaded again at
            // LAB_0204B284, where it goes to FUN_0203C160 instead of FUN_0203C0D8.
            ctx.R0 = 2332501995u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33862215u;
            Recomp.PushActiveCall(33862214u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862214u)) return;
            __after_call_0203C0D8_3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862208u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862856u);
            ctx.R0 = 1492848658u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33862221u;
            Recomp.PushActiveCall(33862220u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862220u)) return;
            __after_call_0203C160_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862208u, 2, true);
            // As in the set-up block, FUN_0203C2F8 runs on whatever R0 FUN_0203C160 leaves, and
            // its result is tested against 2 below.
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33862225u;
            Recomp.PushActiveCall(33862224u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862224u)) return;
            __after_call_0203C2F8_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862208u, 2, true);
            uint tmp57 = ctx.R0;
            uint tmp58 = 2u;
            uint tmp59 = tmp57 - tmp58;
            ctx.N = ((int)tmp59) < 0;
            ctx.Z = tmp59 == 0;
            ctx.C = tmp57 >= tmp58;
            ctx.V = (int)((tmp57 ^ tmp58) & (tmp57 ^ tmp59)) < 0;
            // A result other than 2 goes to LAB_0204B270, which looks the index up in the 4-byte
            // table instead.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862256u, true);
                goto LAB_0204B270;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862208u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862860u);
            ctx.R0 = 3332343217u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33862235u;
            Recomp.PushActiveCall(33862234u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862234u)) return;
            __after_call_0203C0D8_4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862208u, 3, true) + CPUTiming.FetchCycles(33862240u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862820u);
            ctx.R0 = 34590188u;
            // This writes to 34590190 again, the same halfword cleared during set-up.
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862864u);
            ctx.R0 = 805052548u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33862245u;
            Recomp.PushActiveCall(33862244u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862244u)) return;
            __after_call_0203C0D8_5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862240u, 4, true);
            // R0 is set to 0 directly, and the MOVS then clears R5 as well. FUN_0205C7B4 gets 0,
            // and once this path reaches the epilogue through LAB_0204B1FA the routine returns 0.
            ctx.R0 = 0u;
            uint tmp60 = 0u;
            ctx.N = ((int)tmp60) < 0;
            ctx.Z = tmp60 == 0;
            ctx.R5 = tmp60;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33862253u;
            Recomp.PushActiveCall(33862252u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862252u)) return;
            __after_call_0205C7B4_2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862240u, 2, true);
            uint tmp61 = 0u;
            ctx.N = ((int)tmp61) < 0;
            ctx.Z = tmp61 == 0;
            ctx.R0 = tmp61;
            // With R0 = 0 this rejoins the shared tail at LAB_0204B1FA, which calls FUN_0205C264
            // and then returns.
            Scheduler.Cycles += CPUTiming.JumpCycles(33862138u, true);
            goto LAB_0204B1FA;
            LAB_0204B270:;
            // Reached from the result test above with R4 = 35256273 and R6 = 2 still set, so the
            // byte read is again the one at 35256275. Here it indexes the first halfword of each
            // table entry instead of the second.
            Scheduler.Cycles += CPUTiming.FetchCycles(33862240u, 6, true);
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R4 + ctx.R6));
            uint tmp62 = ctx.R0 << 2;
            ctx.N = ((int)tmp62) < 0;
            ctx.Z = tmp62 == 0;
            // LSL #2 shifts out bit 30 last (32 - 2 = 30), so C takes that bit.
            ctx.C = (ctx.R0 & 1073741824u) != 0;
            ctx.R1 = tmp62;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862868u);
            ctx.R0 = 34594368u;
            // This reads the first halfword of entry idx at 34594368 + 4*idx and passes it to
            // FUN_0204B01C.
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            // FUN_0204B01C receives the entry's first halfword. The checks before the copies used
            // the second halfword, at offset 2, of the same entry.
            Scheduler.Cycles += CPUTiming.JumpCycles(33861660u, true);
            ctx.R14 = 33862269u;
            Recomp.PushActiveCall(33862268u);
            Funcs.FUN_0204B01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862268u)) return;
            __after_call_0204B01C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862240u, 2, true);
            uint tmp63 = ctx.R0;
            uint tmp64 = 0u;
            uint tmp65 = tmp63 - tmp64;
            // Only Z, C and V are recorded for this compare. N is left from the shift before the
            // load, and only Z is read below.
            ctx.Z = tmp65 == 0;
            ctx.C = tmp63 >= tmp64;
            ctx.V = (int)((tmp63 ^ tmp64) & (tmp63 ^ tmp65)) < 0;
            // A zero result goes through LAB_0204B282 to just after the FUN_0203C160 call at
            // LAB_0204B284, without making that call. A nonzero result leaves through the exit
            // tail.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862274u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33862272u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33863288u, true);
                goto __after_call_0203C0D8_13;
            }
            LAB_0204B282:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862272u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33862282u, true);
            goto __after_call_0203C160_2;
            LAB_0204B284:;
            // Both early skips, a zero byte at 35256274 or a byte at 35256275 equal to the
            // halfword at 34590194, land here. They call FUN_0203C160 with the literal and then go
            // on to the table copies.
            Scheduler.Cycles += CPUTiming.FetchCycles(33862272u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862852u);
            ctx.R0 = 2332501995u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33862283u;
            Recomp.PushActiveCall(33862282u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862282u)) return;
            __after_call_0203C160_2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862272u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862872u);
            ctx.R4 = 34483912u;
            // This copies 4 × 8 bytes from 34483912 to sp+72..sp+103. R2 counts down and the loop
            // stops when it reaches 0, so a start count of 0 would wrap to 0xFFFFFFFF.
            ctx.R3 = ctx.R13 + 72u;
            ctx.R2 = 4u;
            LAB_0204B290:;
            // The extra cycle sits after the label, so every pass and every resume into the loop
            // pays it.
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862272u, 4, true);
            Recomp.NoteBlock(ctx, 33862288u);
            // Polling at the loop head lets the scheduler run between passes of a copy loop.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33862288u);
            // Each pass is an LDMIA of two words with write-back followed by an STMIA of two words
            // with write-back, so both pointers move by 8. After the four passes R4 = 34483912 +
            // 32 = 34483944 and R3 = sp+104, the start of the buffer handed to FUN_0203C8C0 later.
            uint tmp66 = ctx.R4;
            uint tmp69 = Memory.Read32(tmp66 + 0u);
            ctx.R0 = tmp69;
            uint tmp70 = Memory.Read32(tmp66 + 4u);
            ctx.R1 = tmp70;
            // The two loads are adjacent words and are charged as one sequential pair.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp66 + 0u, 2, false);
            uint tmp71 = (tmp66 + 8u);
            ctx.R4 = tmp71;
            uint tmp67 = ctx.R3;
            uint tmp72 = tmp67 + 0u;
            Memory.Write32(tmp72, ctx.R0);
            Memory.Write32(tmp72 + 4u, ctx.R1);
            // The stores pass true to SequentialSaving and the loads above pass false. The
            // prologue push and the epilogue pop split the same way.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp72, 2, true);
            uint tmp73 = (tmp67 + 8u);
            ctx.R3 = tmp73;
            // Only Z is recorded for this decrement, which is all the loop test reads. It reaches
            // 0 after the fourth pass.
            uint tmp68 = (ctx.R2 - 1u);
            ctx.Z = tmp68 == 0;
            ctx.R2 = tmp68;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862288u, true);
                goto LAB_0204B290;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862272u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862876u);
            // This copies 14 halfwords (28 bytes) from 34483882 to sp+44..sp+71. 44 + 28 = 72, so
            // they sit directly below the 8-word copy.
            ctx.R3 = 34483882u;
            ctx.R2 = ctx.R13 + 44u;
            // Here R1 counts, R3 is the source and R2 the destination, each pointer stepping by 2.
            // After the 14 passes R3 = 34483882 + 28 = 34483910, two bytes below the 8-word source
            // at 34483912.
            ctx.R1 = 14u;
            LAB_0204B29E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862272u, 1, true) + CPUTiming.FetchCycles(33862304u, 5, true);
            Recomp.NoteBlock(ctx, 33862302u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33862302u);
            ctx.R0 = Loads.Halfword(ctx.R3);
            uint tmp74 = ctx.R3;
            ctx.R3 = tmp74 + 2u;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            uint tmp75 = ctx.R2;
            ctx.R2 = tmp75 + 2u;
            uint tmp76 = ctx.R1;
            uint tmp77 = 1u;
            uint tmp78 = tmp76 - tmp77;
            ctx.Z = tmp78 == 0;
            ctx.C = tmp76 >= tmp77;
            ctx.V = (int)((tmp76 ^ tmp77) & (tmp76 ^ tmp78)) < 0;
            ctx.R1 = tmp78;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862302u, true);
                goto LAB_0204B29E;
            }
            LAB_0204B2AA:;
            // LAB_0204B2AA heads the outer loop. It is entered again from LAB_0204B64E while R5 is
            // zero, and after the FUN_0203C160 pair that follows LAB_0204B654.
            Scheduler.Cycles += CPUTiming.FetchCycles(33862304u, 10, true);
            Recomp.NoteBlock(ctx, 33862314u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33862314u);
            // R4 = 0 supplies the zero for all three stack-argument words below. It is also the
            // value FUN_0203FC2C receives twice in R1 and R2 when FUN_02045898 returns 1.
            ctx.R4 = 0u;
            // The words at sp+0, sp+4 and sp+8 are zeroed. Under the ARM procedure call standard,
            // arguments past the fourth go on the stack at sp, so these are the stack arguments
            // for FUN_02045898.
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862880u);
            // FUN_02045898 is set up with three literals in R0–R2, R3 = 0 and the three zero words
            // at sp, sp+4 and sp+8, seven values in all.
            ctx.R0 = 2384606134u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862884u);
            ctx.R1 = 388719116u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862888u);
            ctx.R2 = 484180843u;
            uint tmp79 = 0u;
            ctx.N = ((int)tmp79) < 0;
            ctx.Z = tmp79 == 0;
            ctx.R3 = tmp79;
            // The third stack word is stored after R3 is cleared. R4 is not changed in between, so
            // reordering these stores would not change any value written.
            Memory.Write32(ctx.R13 + 8u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33839256u, true);
            ctx.R14 = 33862335u;
            Recomp.PushActiveCall(33862334u);
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862334u)) return;
            __after_call_02045898:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862304u, 1, true) + CPUTiming.FetchCycles(33862336u, 1, true);
            uint tmp80 = ctx.R0;
            uint tmp81 = 0u;
            uint tmp82 = tmp80 - tmp81;
            ctx.N = ((int)tmp82) < 0;
            ctx.Z = tmp82 == 0;
            ctx.C = tmp80 >= tmp81;
            ctx.V = (int)((tmp80 ^ tmp81) & (tmp80 ^ tmp82)) < 0;
            // The result of FUN_02045898 is split three ways. 0 goes to the selection at
            // LAB_0204B2CA, 1 goes to LAB_0204B654 and back round the loop, and any other value
            // goes through LAB_0204B2C8 to LAB_0204B66C and the exit.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862346u, true);
                goto LAB_0204B2CA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862336u, 2, true);
            uint tmp83 = ctx.R0;
            uint tmp84 = 1u;
            uint tmp85 = tmp83 - tmp84;
            ctx.N = ((int)tmp85) < 0;
            ctx.Z = tmp85 == 0;
            ctx.C = tmp83 >= tmp84;
            ctx.V = (int)((tmp83 ^ tmp84) & (tmp83 ^ tmp85)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862344u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33862336u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33863252u, true);
                goto LAB_0204B654;
            }
            LAB_0204B2C8:;
            // LAB_0204B2C8 holds just a branch, to LAB_0204B66C at 33863276, which writes 1 to
            // 34590190 before the shared exit tail.
            Scheduler.Cycles += CPUTiming.FetchCycles(33862336u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33863276u, true);
            goto LAB_0204B66C;
            LAB_0204B2CA:;
            // The selection phase begins with FUN_0203C160 and a literal. It then prepares sp+28,
            // sp+40 and R5 before the inner loop head at LAB_0204B2DC, so these set-up steps run
            // once per outer pass, not once per selection.
            Scheduler.Cycles += CPUTiming.FetchCycles(33862336u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862892u);
            ctx.R0 = 831182300u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33862353u;
            Recomp.PushActiveCall(33862352u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862352u)) return;
            __after_call_0203C160_3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862336u, 6, true);
            // R5 = 1 is carried through the selection. It is the argument to FUN_0205C7B4 at
            // __after_call_0205C7B4_7, the halfword written to 34590190 when R6's high byte is
            // zero, and the word stored at sp+20 after LAB_0204B48E. Paths that want another outer
            // pass clear it to 0, and LAB_0204B64E leaves the loop only while it is nonzero.
            ctx.R5 = 1u;
            // 1 - 5 wraps to 0xFFFFFFFC (-4), and -4 - 95 = -99 (0xFFFFFF9D). The first store to
            // sp+28 is overwritten, so sp+28 ends holding -99, the value compared later against
            // FUN_0203FC2C's result.
            ctx.R0 = (ctx.R5 - 5u);
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            uint tmp86 = ctx.R0;
            uint tmp87 = 95u;
            uint tmp88 = tmp86 - tmp87;
            ctx.N = ((int)tmp88) < 0;
            ctx.Z = tmp88 == 0;
            ctx.C = tmp86 >= tmp87;
            ctx.V = (int)((tmp86 ^ tmp87) & (tmp86 ^ tmp88)) < 0;
            ctx.R0 = tmp88;
            // sp+40 takes R4, which is 0 from the outer loop head.
            Memory.Write32(ctx.R13 + 40u, ctx.R4);
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            LAB_0204B2DC:;
            // LAB_0204B2DC heads the inner selection loop. Rejections through LAB_0204B648 and a
            // zero FUN_0204B01C result come back here, each time calling FUN_0203D358 again and
            // setting R7 afresh.
            Scheduler.Cycles += CPUTiming.FetchCycles(33862336u, 2, true);
            Recomp.NoteBlock(ctx, 33862364u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33862364u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33805144u, true);
            ctx.R14 = 33862369u;
            Recomp.PushActiveCall(33862368u);
            Funcs.FUN_0203D358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862368u)) return;
            __after_call_0203D358:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862368u, 3, true);
            // R7 becomes 1 when FUN_0203D358 returns nonzero and 0 otherwise. It is passed to
            // FUN_02041340 and later decides whether R4 is remapped through the table at sp+148.
            ctx.R7 = 1u;
            // Only Z is tested, so any nonzero return, a negative one included, leaves R7 = 1.
            uint tmp89 = ctx.R0;
            ctx.Z = tmp89 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862376u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33862368u, 1, true);
                ctx.R7 = 0u;
            }
            LAB_0204B2E8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862368u, 6, true);
            Recomp.NoteBlock(ctx, 33862376u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33862376u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862896u);
            ctx.R0 = 34809040u;
            ctx.R1 = 1u;
            // Before each selection pass, this writes 1 to the word at 34809040 + 60 = 34809100.
            Memory.Write32(ctx.R0 + 60u, ctx.R1);
            uint tmp90 = ctx.R7;
            uint tmp91 = 0u;
            uint tmp92 = tmp90 + tmp91;
            ctx.N = ((int)tmp92) < 0;
            ctx.Z = tmp92 == 0;
            ctx.C = tmp92 < tmp90;
            ctx.V = (int)((tmp90 ^ tmp92) & (tmp91 ^ tmp92)) < 0;
            // FUN_02041340 receives R7, 0 or 1, in R0. Its result becomes R4, the index that is
            // sign-tested, possibly remapped through sp+148, and compared with 3 below.
            ctx.R0 = tmp92;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821504u, true);
            ctx.R14 = 33862389u;
            Recomp.PushActiveCall(33862388u);
            Funcs.FUN_02041340(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862388u)) return;
            __after_call_02041340:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862368u, 2, true);
            // ADDS R4, R0, #0 records N, C and V but not Z here, and only N decides the branch. Z
            // keeps the value from the R7 ADDS before the call.
            uint tmp93 = ctx.R0;
            uint tmp94 = 0u;
            uint tmp95 = tmp93 + tmp94;
            ctx.N = ((int)tmp95) < 0;
            ctx.C = tmp95 < tmp93;
            ctx.V = (int)((tmp93 ^ tmp95) & (tmp94 ^ tmp95)) < 0;
            ctx.R4 = tmp95;
            // A non-negative result continues at LAB_0204B308. A negative one calls
            // FUN_0205C7B4(1) and FUN_0203C160, then clears R5 so that LAB_0204B64E goes back
            // round the outer loop.
            if (!ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862408u, true);
                goto LAB_0204B308;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862368u, 3, true);
            uint tmp96 = 1u;
            ctx.N = ((int)tmp96) < 0;
            ctx.Z = tmp96 == 0;
            ctx.R0 = tmp96;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33862399u;
            Recomp.PushActiveCall(33862398u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862398u)) return;
            __after_call_0205C7B4_3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862368u, 1, true) + CPUTiming.FetchCycles(33862400u, 2, true);
            // This call-return point is also a block start: LAB_0204B3A0 and the check after
            // FUN_020405C0 both branch here. It therefore has its own NoteBlock, event poll and
            // return-switch case, and every arrival runs the FUN_0203C160 call and the R5 clear
            // that follow.
            Recomp.NoteBlock(ctx, 33862398u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33862398u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862900u);
            // Every path that reaches this point, whether after the negative-index FUN_0205C7B4
            // call or by a branch, passes this literal to FUN_0203C160 before R5 is cleared.
            ctx.R0 = 1183704394u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33862405u;
            Recomp.PushActiveCall(33862404u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862404u)) return;
            __after_call_0203C160_4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862400u, 2, true);
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33863246u, true);
            goto LAB_0204B64E;
            LAB_0204B308:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862400u, 3, true);
            // The 8 words at sp+72 are recopied to sp+148 on every pass, so the lookup below
            // always starts from the unmodified table.
            ctx.R6 = ctx.R13 + 72u;
            ctx.R3 = ctx.R13 + 148u;
            ctx.R2 = 4u;
            LAB_0204B30E:;
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862400u, 4, true);
            Recomp.NoteBlock(ctx, 33862414u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33862414u);
            // R6 is the source pointer in this copy, so its earlier value is overwritten. After
            // four passes R6 = sp+104 and R3 = sp+180; the last pair written is sp+172..sp+179,
            // just below the saved R4.
            uint tmp97 = ctx.R6;
            uint tmp100 = Memory.Read32(tmp97 + 0u);
            ctx.R0 = tmp100;
            uint tmp101 = Memory.Read32(tmp97 + 4u);
            ctx.R1 = tmp101;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp97 + 0u, 2, false);
            uint tmp102 = (tmp97 + 8u);
            ctx.R6 = tmp102;
            uint tmp98 = ctx.R3;
            uint tmp103 = tmp98 + 0u;
            Memory.Write32(tmp103, ctx.R0);
            Memory.Write32(tmp103 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp103, 2, true);
            uint tmp104 = (tmp98 + 8u);
            ctx.R3 = tmp104;
            uint tmp99 = (ctx.R2 - 1u);
            ctx.Z = tmp99 == 0;
            ctx.R2 = tmp99;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862414u, true);
                goto LAB_0204B30E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862400u, 2, true);
            // Only Z is recorded here. R7 = 0 (FUN_0203D358 returned 0) keeps R4 as FUN_02041340
            // returned it, while R7 = 1 replaces it with a word from the sp+148 copy.
            uint tmp105 = ctx.R7;
            uint tmp106 = 0u;
            uint tmp107 = tmp105 - tmp106;
            ctx.Z = tmp107 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862432u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33862400u, 3, true);
                ctx.R1 = ctx.R4 << 2;
                ctx.R0 = ctx.R13 + 148u;
                // R4 becomes the word at sp+148 + 4*R4; for example, R4 = 2 reads sp+156. R4 is
                // non-negative here, and the table holds 8 words (indexes 0–7).
                ctx.R4 = Loads.Word(ctx.R0 + ctx.R1);
            }
            LAB_0204B320:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862432u, 4, true);
            ctx.R0 = 0u;
            // sp+24 is cleared so that the R4 ≤ 3 path finds 0 there.
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            uint tmp108 = ctx.R4;
            uint tmp109 = 3u;
            uint tmp110 = tmp108 - tmp109;
            ctx.N = ((int)tmp110) < 0;
            ctx.Z = tmp110 == 0;
            // C is not recorded because the signed test below reads only N, Z and V.
            ctx.V = (int)((tmp108 ^ tmp109) & (tmp108 ^ tmp110)) < 0;
            // Z || N != V means signed less-or-equal, so R4 ≤ 3 takes the FUN_02075C00 branch.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862482u, true);
                goto LAB_0204B352;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862432u, 12, true) + CPUTiming.FetchCycles(33862464u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862904u);
            ctx.R0 = 35256324u;
            ctx.R1 = ctx.R0 + ctx.R4;
            ctx.R0 = 3u;
            // ~3 = 0xFFFFFFFC = -4, so the byte read is at 35256324 + R4 - 4 = 35256320 + R4. For
            // R4 = 5 that is 35256325.
            ctx.R0 = ~ctx.R0;
            ctx.R1 = (uint)((sbyte)Memory.Read8(ctx.R1 + ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862908u);
            ctx.R0 = 598u;
            // R2 takes a copy of the byte for the multiply, while R1 keeps the byte itself for the
            // store to sp+24 a few steps later.
            ctx.R2 = ctx.R1;
            // The entry address is 35265420 + 598 × byte; for byte 2 that is 35265420 + 1196 =
            // 35266616. The byte is sign-extended, so a negative value lands below the base.
            uint tmp111 = ctx.R0 * ctx.R2;
            ctx.R2 = tmp111;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862912u);
            ctx.R0 = 35265420u;
            // sp+24 now holds the signed byte. LAB_0204B34C passes it as R1, LAB_0204B3A6
            // multiplies it by 598 again to rebuild the entry address, and LAB_0204B458 requires
            // it to be below 12. When R4 ≤ 3 it stays at the 0 written at LAB_0204B320.
            Memory.Write32(ctx.R13 + 24u, ctx.R1);
            uint tmp112 = ctx.R0;
            uint tmp113 = ctx.R2;
            uint tmp114 = tmp112 + tmp113;
            ctx.N = ((int)tmp114) < 0;
            ctx.Z = tmp114 == 0;
            ctx.C = tmp114 < tmp112;
            ctx.V = (int)((tmp112 ^ tmp114) & (tmp113 ^ tmp114)) < 0;
            ctx.R0 = tmp114;
            // sp+40 holds the entry pointer, and its address (sp+40, not the pointer itself) goes
            // to FUN_02076268 in R0.
            Memory.Write32(ctx.R13 + 40u, ctx.R0);
            ctx.R0 = ctx.R13 + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038376u, true);
            ctx.R14 = 33862471u;
            Recomp.PushActiveCall(33862470u);
            Funcs.FUN_02076268(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862470u)) return;
            __after_call_02076268:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862464u, 2, true);
            uint tmp115 = ctx.R0;
            uint tmp116 = 0u;
            uint tmp117 = tmp115 - tmp116;
            ctx.Z = tmp117 == 0;
            ctx.C = tmp115 >= tmp116;
            ctx.V = (int)((tmp115 ^ tmp116) & (tmp115 ^ tmp117)) < 0;
            // A zero result goes to LAB_0204B35C, which calls FUN_0205C7B4(1) and FUN_0203C160 and
            // then retries from LAB_0204B2E8.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862476u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33862464u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33862492u, true);
                goto LAB_0204B35C;
            }
            LAB_0204B34C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862464u, 3, true);
            ctx.R0 = 0u;
            // This path passes R0 = 0 and R1 = the byte from sp+24. The FUN_02075C00 path passes
            // R0 = 1 and R1 = R4. Both pass R2 = 0.
            ctx.R1 = Loads.Word(ctx.R13 + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33862510u, true);
            goto LAB_0204B36E;
            LAB_0204B352:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862464u, 3, true);
            // For R4 ≤ 3, R4 itself is passed to FUN_02075C00, and sp+24 keeps the 0 written at
            // LAB_0204B320.
            uint tmp118 = ctx.R4;
            uint tmp119 = 0u;
            uint tmp120 = tmp118 + tmp119;
            ctx.N = ((int)tmp120) < 0;
            ctx.Z = tmp120 == 0;
            ctx.C = tmp120 < tmp118;
            ctx.V = (int)((tmp118 ^ tmp120) & (tmp119 ^ tmp120)) < 0;
            ctx.R0 = tmp120;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036736u, true);
            ctx.R14 = 33862489u;
            Recomp.PushActiveCall(33862488u);
            Funcs.FUN_02075C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862488u)) return;
            __after_call_02075C00:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862464u, 2, true);
            // A nonzero result goes on to LAB_0204B36A to build the FUN_0203FC2C arguments. Zero
            // falls into LAB_0204B35C, the same retry taken when FUN_02076268 returns 0.
            uint tmp121 = ctx.R0;
            uint tmp122 = 0u;
            uint tmp123 = tmp121 - tmp122;
            ctx.Z = tmp123 == 0;
            ctx.C = tmp121 >= tmp122;
            ctx.V = (int)((tmp121 ^ tmp122) & (tmp121 ^ tmp123)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862506u, true);
                goto LAB_0204B36A;
            }
            LAB_0204B35C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862464u, 2, true) + CPUTiming.FetchCycles(33862496u, 1, true);
            // The retry goes back to LAB_0204B2E8, not LAB_0204B2DC, so FUN_0203D358 is not called
            // again. R7 is not reassigned on the way; 34809100 is set to 1 again and FUN_02041340
            // runs with the same R7.
            uint tmp124 = 1u;
            ctx.N = ((int)tmp124) < 0;
            ctx.Z = tmp124 == 0;
            ctx.R0 = tmp124;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33862499u;
            Recomp.PushActiveCall(33862498u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862498u)) return;
            __after_call_0205C7B4_4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862496u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862916u);
            ctx.R0 = 4246711064u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33862505u;
            Recomp.PushActiveCall(33862504u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862504u)) return;
            __after_call_0203C160_5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862496u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33862376u, true);
            goto LAB_0204B2E8;
            LAB_0204B36A:;
            // The ADDS that copies R4 into R1 records only C and V here. N and Z are set
            // afterwards by the MOVS R2, #0 at LAB_0204B36E, which both ways of reaching
            // FUN_0203FC2C pass through.
            Scheduler.Cycles += CPUTiming.FetchCycles(33862496u, 2, true);
            ctx.R0 = 1u;
            uint tmp125 = ctx.R4;
            uint tmp126 = 0u;
            uint tmp127 = tmp125 + tmp126;
            ctx.C = tmp127 < tmp125;
            ctx.V = (int)((tmp125 ^ tmp127) & (tmp126 ^ tmp127)) < 0;
            ctx.R1 = tmp127;
            LAB_0204B36E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862496u, 3, true);
            uint tmp128 = 0u;
            ctx.N = ((int)tmp128) < 0;
            ctx.Z = tmp128 == 0;
            ctx.R2 = tmp128;
            Scheduler.Cycles += CPUTiming.JumpCycles(33815596u, true);
            ctx.R14 = 33862517u;
            Recomp.PushActiveCall(33862516u);
            Funcs.FUN_0203FC2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862516u)) return;
            __after_call_0203FC2C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862496u, 4, true);
            // R6 keeps FUN_0203FC2C's result for the rest of the pass. It is compared with -99,
            // sign-tested, split into two signed bytes to locate a slot, passed in R1 to
            // FUN_02075BC4, and its low byte indexes the slot cleared when R4 > 3.
            ctx.R6 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            // The result is compared with the -99 left at sp+28. A match takes the copy-and-report
            // path, and anything else goes to LAB_0204B3A0.
            uint tmp129 = ctx.R6 - ctx.R0;
            ctx.Z = tmp129 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862560u, true);
                goto LAB_0204B3A0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862496u, 2, true) + CPUTiming.FetchCycles(33862528u, 1, true);
            ctx.R3 = ctx.R13 + 44u;
            ctx.R2 = ctx.R13 + 120u;
            // This copies 14 halfwords from sp+44 to sp+120..sp+147, the argument block handed to
            // FUN_02025A28 below.
            ctx.R1 = 14u;
            LAB_0204B382:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862528u, 6, true);
            Recomp.NoteBlock(ctx, 33862530u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33862530u);
            // This is the same halfword copy as in the table set-up, with R3 the source, R2 the
            // destination and R1 the count. It ends with R3 = sp+72 and R2 = sp+148.
            ctx.R0 = Loads.Halfword(ctx.R3);
            uint tmp130 = ctx.R3;
            ctx.R3 = tmp130 + 2u;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            uint tmp131 = ctx.R2;
            ctx.R2 = tmp131 + 2u;
            uint tmp132 = ctx.R1;
            uint tmp133 = 1u;
            uint tmp134 = tmp132 - tmp133;
            ctx.Z = tmp134 == 0;
            ctx.C = tmp132 >= tmp133;
            ctx.V = (int)((tmp132 ^ tmp133) & (tmp132 ^ tmp134)) < 0;
            ctx.R1 = tmp134;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862530u, true);
                goto LAB_0204B382;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862528u, 5, true);
            // FUN_02025A28 is called with R0 = 0 and R1 = sp+120, the address of the fresh copy
            // rather than of sp+44.
            ctx.R0 = 0u;
            ctx.R1 = ctx.R13 + 120u;
            uint tmp135 = 0u;
            ctx.N = ((int)tmp135) < 0;
            ctx.Z = tmp135 == 0;
            // R5 = 0, so LAB_0204B64E sends this path back round the outer loop.
            ctx.R5 = tmp135;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 33862553u;
            Recomp.PushActiveCall(33862552u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862552u)) return;
            __after_call_02025A28:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862528u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862920u);
            // This literal is loaded before falling into LAB_0204B39A. The LAB_0204B482 path
            // enters the same label with a different literal, so the FUN_0203C0D8 call there sees
            // the R0 that its path chose.
            ctx.R0 = 1754355078u;
            LAB_0204B39A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862528u, 2, true);
            Recomp.NoteBlock(ctx, 33862554u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33862554u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33862559u;
            Recomp.PushActiveCall(33862558u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862558u)) return;
            __after_call_0203C0D8_6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862528u, 1, true);
            // At LAB_0204B64E, the -99 match path has R5 = 0 and repeats the outer loop, while the
            // LAB_0204B482 path arrives with R5 still 1 and leaves through the exit tail.
            Scheduler.Cycles += CPUTiming.JumpCycles(33863246u, true);
            goto LAB_0204B64E;
            LAB_0204B3A0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862560u, 2, true);
            uint tmp136 = ctx.R6;
            uint tmp137 = 0u;
            uint tmp138 = tmp136 - tmp137;
            ctx.N = ((int)tmp138) < 0;
            ctx.Z = tmp138 == 0;
            ctx.C = tmp136 >= tmp137;
            ctx.V = (int)((tmp136 ^ tmp137) & (tmp136 ^ tmp138)) < 0;
            // After a compare with 0, N == V means signed ≥ 0. Negative results go to
            // __after_call_0205C7B4_3, which clears R5, so the outer loop repeats.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862566u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33862560u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33862398u, true);
                goto __after_call_0205C7B4_3;
            }
            LAB_0204B3A6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862560u, 6, true);
            ctx.R0 = 0u;
            ctx.R7 = 0u;
            // sp+116 and sp+12 are cleared, and R7 = 0 is what the R4 ≤ 3 path passes on in R3.
            Memory.Write32(ctx.R13 + 116u, ctx.R0);
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            uint tmp139 = ctx.R4;
            uint tmp140 = 3u;
            uint tmp141 = tmp139 - tmp140;
            ctx.N = ((int)tmp141) < 0;
            ctx.Z = tmp141 == 0;
            ctx.V = (int)((tmp139 ^ tmp140) & (tmp139 ^ tmp141)) < 0;
            // R4 ≤ 3 goes to LAB_0204B3F6. Larger values locate a slot inside the 598-byte entry.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862646u, true);
                goto LAB_0204B3F6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862560u, 7, true) + CPUTiming.FetchCycles(33862592u, 6, true);
            // R7 is rebuilt from the byte at sp+24 with the same formula used before FUN_02076268.
            // For byte 2, R7 = 35265420 + 1196 = 35266616.
            ctx.R1 = Loads.Word(ctx.R13 + 24u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862908u);
            ctx.R0 = 598u;
            ctx.R2 = ctx.R1;
            uint tmp142 = ctx.R0 * ctx.R2;
            ctx.R2 = tmp142;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862912u);
            ctx.R0 = 35265420u;
            ctx.R7 = ctx.R0 + ctx.R2;
            // R6 is split into two signed bytes: R1 takes bits 8–15 and R0 takes bits 0–7. For
            // example, R6 = 0x0102 gives R1 = 1 and R0 = 2.
            ctx.R0 = (uint)((int)ctx.R6 >> 8);
            ctx.R0 = ctx.R0 << 24;
            ctx.R1 = (uint)((int)ctx.R0 >> 24);
            ctx.R0 = ctx.R6 << 24;
            ctx.R0 = (uint)((int)ctx.R0 >> 24);
            uint tmp143 = ctx.R1;
            ctx.Z = tmp143 == 0;
            // When R1 is zero the slot is R7 + 20 + 20*R0; otherwise it is R7 + 200 + 20*R0. For
            // R0 = 2 with R1 nonzero, the slot is R7 + 240.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862614u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33862592u, 5, true);
                // This is the R1 = 0 path: R2 = 20 × R0, and the halfword at R7 + R2 + 20 is
                // loaded. For R0 = 3 that is R7 + 80.
                ctx.R2 = 20u;
                uint tmp144 = ctx.R0 * ctx.R2;
                ctx.R2 = tmp144;
                ctx.R0 = ctx.R7 + ctx.R2;
                ctx.R0 = Loads.Halfword(ctx.R0 + 20u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33862624u, true);
                goto LAB_0204B3E0;
            }
            LAB_0204B3D6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862592u, 5, true);
            // This is the R1 ≠ 0 path: the halfword at R7 + 20 × R0 + 200 is loaded. For R0 = 1
            // that is R7 + 220.
            ctx.R2 = 20u;
            uint tmp145 = ctx.R0 * ctx.R2;
            ctx.R2 = tmp145;
            ctx.R0 = ctx.R7 + ctx.R2;
            ctx.R0 = ctx.R0 + 200u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            LAB_0204B3E0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862624u, 3, true);
            // The slot's first halfword goes to sp+36. The slot address is stored at sp+12 once
            // the base is chosen below.
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            uint tmp146 = ctx.R1;
            ctx.Z = tmp146 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862636u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33862624u, 3, true);
                ctx.R0 = ctx.R7;
                ctx.R0 = ctx.R0 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33862640u, true);
                goto LAB_0204B3F0;
            }
            LAB_0204B3EC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862624u, 2, true);
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 + 200u;
            LAB_0204B3F0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862624u, 3, true);
            // R2 still holds 20 × R0 from the lookup, so the base chosen above plus R2 is the slot
            // whose first halfword went to sp+36. With R1 zero and R0 = 3 this gives R7 + 20 + 60
            // = R7 + 80, the same address read before.
            uint tmp147 = ctx.R0;
            uint tmp148 = ctx.R2;
            uint tmp149 = tmp147 + tmp148;
            ctx.N = ((int)tmp149) < 0;
            ctx.Z = tmp149 == 0;
            ctx.C = tmp149 < tmp147;
            ctx.V = (int)((tmp147 ^ tmp149) & (tmp148 ^ tmp149)) < 0;
            ctx.R0 = tmp149;
            // sp+12 is read at __after_call_0205C7B4_7, where byte 16 of the slot stored here is
            // tested.
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33862678u, true);
            // This jump skips FUN_02075BC4 and FUN_02075CCC, the calls that supply the values at
            // sp+36 and sp+20 on the R4 ≤ 3 path.
            goto LAB_0204B416;
            LAB_0204B3F6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862624u, 5, true) + CPUTiming.FetchCycles(33862656u, 1, true);
            // R2 points at sp+36, which is read back straight after the call as the argument for
            // FUN_02075CCC.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R6;
            ctx.R2 = ctx.R13 + 36u;
            uint tmp150 = ctx.R7;
            uint tmp151 = 0u;
            uint tmp152 = tmp150 + tmp151;
            ctx.N = ((int)tmp152) < 0;
            ctx.Z = tmp152 == 0;
            ctx.C = tmp152 < tmp150;
            ctx.V = (int)((tmp150 ^ tmp152) & (tmp151 ^ tmp152)) < 0;
            ctx.R3 = tmp152;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036676u, true);
            ctx.R14 = 33862659u;
            Recomp.PushActiveCall(33862658u);
            Funcs.FUN_02075BC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862658u)) return;
            __after_call_02075BC4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862656u, 6, true);
            // FUN_02075CCC gets R0 = the word at sp+36, read back after FUN_02075BC4 was given
            // that address, R1 = sp+32, and R2 = R3 = R7.
            ctx.R2 = ctx.R7;
            ctx.R0 = Loads.Word(ctx.R13 + 36u);
            // sp+32 is a byte buffer given to FUN_02075CCC. Its byte at offset R7, sign-extended,
            // is saved to sp+20.
            ctx.R1 = ctx.R13 + 32u;
            uint tmp153 = ctx.R2;
            uint tmp154 = 0u;
            uint tmp155 = tmp153 + tmp154;
            ctx.N = ((int)tmp155) < 0;
            ctx.Z = tmp155 == 0;
            ctx.C = tmp155 < tmp153;
            ctx.V = (int)((tmp153 ^ tmp155) & (tmp154 ^ tmp155)) < 0;
            ctx.R3 = tmp155;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036940u, true);
            ctx.R14 = 33862671u;
            Recomp.PushActiveCall(33862670u);
            Funcs.FUN_02075CCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862670u)) return;
            __after_call_02075CCC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862656u, 4, true);
            // R7 is 0 here, so the read is the byte at sp+32 itself. A stored 0xFE becomes -2 in
            // sp+20.
            ctx.R1 = ctx.R13 + 32u;
            uint tmp156 = ctx.R7;
            uint tmp157 = 0u;
            uint tmp158 = tmp156 + tmp157;
            ctx.N = ((int)tmp158) < 0;
            ctx.Z = tmp158 == 0;
            ctx.C = tmp158 < tmp156;
            ctx.V = (int)((tmp156 ^ tmp158) & (tmp157 ^ tmp158)) < 0;
            ctx.R0 = tmp158;
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R1 + ctx.R0));
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            LAB_0204B416:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862656u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 36u);
            // The buffer at sp+104 is filled by FUN_0203C8C0 from the value at sp+36 and passed on
            // to the calls that follow. Its byte at sp+106 is tested against 11 later.
            ctx.R0 = ctx.R13 + 104u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 33862687u;
            Recomp.PushActiveCall(33862686u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862686u)) return;
            __after_call_0203C8C0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862656u, 1, true) + CPUTiming.FetchCycles(33862688u, 2, true);
            // The same buffer address, sp+104, goes to FUN_020750A0 here and to FUN_0203E918 at
            // each of its three calls.
            ctx.R0 = ctx.R13 + 104u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
            ctx.R14 = 33862693u;
            Recomp.PushActiveCall(33862692u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862692u)) return;
            __after_call_020750A0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862688u, 4, true);
            // The result moves to R1 and R0 becomes 10, making the call FUN_02025A28(10, result).
            // This ADDS records only C and V; N and Z are then set by the MOVS of 10.
            uint tmp159 = ctx.R0;
            uint tmp160 = 0u;
            uint tmp161 = tmp159 + tmp160;
            ctx.C = tmp161 < tmp159;
            ctx.V = (int)((tmp159 ^ tmp161) & (tmp160 ^ tmp161)) < 0;
            ctx.R1 = tmp161;
            uint tmp162 = 10u;
            ctx.N = ((int)tmp162) < 0;
            ctx.Z = tmp162 == 0;
            ctx.R0 = tmp162;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 33862701u;
            Recomp.PushActiveCall(33862700u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862700u)) return;
            __after_call_02025A28_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862688u, 3, true);
            ctx.R0 = ctx.R13 + 104u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33810712u, true);
            ctx.R14 = 33862707u;
            Recomp.PushActiveCall(33862706u);
            Funcs.FUN_0203E918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862706u)) return;
            __after_call_0203E918:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862688u, 4, true);
            // The same pattern follows with FUN_0203E918's result: FUN_02025A68 is called with 12
            // and that result.
            uint tmp163 = ctx.R0;
            uint tmp164 = 0u;
            uint tmp165 = tmp163 + tmp164;
            ctx.C = tmp165 < tmp163;
            ctx.V = (int)((tmp163 ^ tmp165) & (tmp164 ^ tmp165)) < 0;
            ctx.R1 = tmp165;
            uint tmp166 = 12u;
            ctx.N = ((int)tmp166) < 0;
            ctx.Z = tmp166 == 0;
            ctx.R0 = tmp166;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33862715u;
            Recomp.PushActiveCall(33862714u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862714u)) return;
            __after_call_02025A68:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862688u, 3, true) + CPUTiming.FetchCycles(33862720u, 2, true);
            ctx.R1 = ctx.R13 + 32u;
            // Here the byte at sp+32 is read unsigned, with no sbyte cast, unlike the signed reads
            // of that byte elsewhere in this routine. A stored 0xFF passes as 255 here and as -1
            // there.
            ctx.R1 = Memory.Read8(ctx.R1);
            uint tmp167 = 11u;
            ctx.N = ((int)tmp167) < 0;
            ctx.Z = tmp167 == 0;
            ctx.R0 = tmp167;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33862725u;
            Recomp.PushActiveCall(33862724u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862724u)) return;
            __after_call_02025A68_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862720u, 3, true);
            // FUN_0203D284 receives the word at sp+36, the same value given to FUN_0203C8C0 in R1.
            ctx.R0 = Loads.Word(ctx.R13 + 36u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33804932u, true);
            ctx.R14 = 33862731u;
            Recomp.PushActiveCall(33862730u);
            Funcs.FUN_0203D284(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862730u)) return;
            __after_call_0203D284:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862720u, 2, true);
            uint tmp168 = ctx.R0;
            uint tmp169 = 0u;
            uint tmp170 = tmp168 - tmp169;
            ctx.Z = tmp170 == 0;
            ctx.C = tmp168 >= tmp169;
            ctx.V = (int)((tmp168 ^ tmp169) & (tmp168 ^ tmp170)) < 0;
            // A zero result calls FUN_0205C7B4(1) and reaches LAB_0204B648 with a fixed R0.
            // Several rejections share LAB_0204B648, each loading its own R0 before the jump.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862744u, true);
                goto LAB_0204B458;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862720u, 3, true);
            uint tmp171 = 1u;
            ctx.N = ((int)tmp171) < 0;
            ctx.Z = tmp171 == 0;
            ctx.R0 = tmp171;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33862741u;
            Recomp.PushActiveCall(33862740u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862740u)) return;
            __after_call_0205C7B4_5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862720u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862924u);
            ctx.R0 = 3593664731u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33863240u, true);
            goto LAB_0204B648;
            LAB_0204B458:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862720u, 3, true);
            // sp+24 holds 0 when R4 ≤ 3 and the signed byte from 35256320 + R4 otherwise. Only N,
            // C and V are recorded, since the signed test reads N and V.
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            uint tmp172 = ctx.R0;
            uint tmp173 = 12u;
            uint tmp174 = tmp172 - tmp173;
            ctx.N = ((int)tmp174) < 0;
            ctx.C = tmp172 >= tmp173;
            ctx.V = (int)((tmp172 ^ tmp173) & (tmp172 ^ tmp174)) < 0;
            // N != V means signed less-than, so a value below 12 goes on to LAB_0204B468. Values
            // of 12 or more are rejected.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862760u, true);
                goto LAB_0204B468;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862720u, 1, true) + CPUTiming.FetchCycles(33862752u, 2, true);
            uint tmp175 = 1u;
            ctx.N = ((int)tmp175) < 0;
            ctx.Z = tmp175 == 0;
            ctx.R0 = tmp175;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33862757u;
            Recomp.PushActiveCall(33862756u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862756u)) return;
            __after_call_0205C7B4_6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862752u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862928u);
            ctx.R0 = 2316868494u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33863240u, true);
            goto LAB_0204B648;
            LAB_0204B468:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862752u, 4, true);
            // The byte at sp+106 is read unsigned, and only C is recorded, which is all the
            // unsigned test below needs. A value of 11 or more goes on to the slot checks.
            ctx.R0 = ctx.R13 + 104u;
            ctx.R0 = Memory.Read8(ctx.R0 + 2u);
            uint tmp176 = ctx.R0;
            uint tmp177 = 11u;
            ctx.C = tmp176 >= tmp177;
            // The unsigned byte at sp+106 below 11 goes to LAB_0204B498.
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862808u, true);
                goto LAB_0204B498;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862752u, 3, true);
            // FUN_0205C7B4 receives R5, which is 1 during the selection.
            uint tmp178 = ctx.R5;
            uint tmp179 = 0u;
            uint tmp180 = tmp178 + tmp179;
            ctx.N = ((int)tmp180) < 0;
            ctx.Z = tmp180 == 0;
            ctx.C = tmp180 < tmp178;
            ctx.V = (int)((tmp178 ^ tmp180) & (tmp179 ^ tmp180)) < 0;
            ctx.R0 = tmp180;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33862775u;
            Recomp.PushActiveCall(33862774u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862774u)) return;
            __after_call_0205C7B4_7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862752u, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            ctx.R0 = Memory.Read8(ctx.R0 + 16u);
            uint tmp181 = ctx.R0;
            uint tmp182 = 0u;
            uint tmp183 = tmp181 - tmp182;
            ctx.N = ((int)tmp183) < 0;
            ctx.Z = tmp183 == 0;
            ctx.C = tmp181 >= tmp182;
            ctx.V = (int)((tmp181 ^ tmp182) & (tmp181 ^ tmp183)) < 0;
            // A nonzero byte 16 of the slot pointed to by sp+12 is rejected.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862786u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33862752u, 1, true) + CPUTiming.FetchCycles(33862784u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33862932u);
                ctx.R0 = 1839249033u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33863240u, true);
                goto LAB_0204B648;
            }
            LAB_0204B482:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862784u, 2, true);
            uint tmp184 = (uint)((int)ctx.R6 >> 8);
            ctx.N = ((int)tmp184) < 0;
            ctx.Z = tmp184 == 0;
            // ASR #8 shifts out bit 7 last, so C takes that bit.
            ctx.C = (ctx.R6 & 128u) != 0;
            ctx.R0 = tmp184;
            // When the high byte of R6 is zero, the code writes R5 to 34590190 and goes to
            // LAB_0204B39A. That path reports through FUN_0203C0D8 and then tests R5 at
            // LAB_0204B64E.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862798u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33862784u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33862820u);
                // With R6's high byte zero, 34590190 is set to R5 (1 during the selection), and a
                // literal is loaded for the shared FUN_0203C0D8 call at LAB_0204B39A.
                ctx.R0 = 34590188u;
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33862936u);
                ctx.R0 = 1105207635u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33862554u, true);
                goto LAB_0204B39A;
            }
            LAB_0204B48E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862784u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862940u);
            ctx.R0 = 3750016240u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33862805u;
            Recomp.PushActiveCall(33862804u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862804u)) return;
            __after_call_0203C0D8_7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862784u, 2, true);
            // sp+20 takes R5, which is 1 on this path. It is later multiplied by FUN_0203E918's
            // result at LAB_0204B578 and passed to FUN_02075C50.
            Memory.Write32(ctx.R13 + 20u, ctx.R5);
            // The jump lands after the literal-loaded FUN_0203C0D8 call, so FUN_0203C2F8 runs next
            // on the R0 left by this path's own FUN_0203C0D8 call. The FUN_02025A68 and
            // FUN_0203E918 calls before it are skipped.
            Scheduler.Cycles += CPUTiming.JumpCycles(33863020u, true);
            goto __after_call_0203C0D8_8;
            LAB_0204B498:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862784u, 4, true);
            ctx.R0 = ctx.R13 + 32u;
            ctx.R0 = Memory.Read8(ctx.R0);
            uint tmp185 = ctx.R0;
            uint tmp186 = 1u;
            uint tmp187 = tmp185 - tmp186;
            ctx.N = ((int)tmp187) < 0;
            ctx.Z = tmp187 == 0;
            ctx.C = tmp185 >= tmp186;
            ctx.V = (int)((tmp185 ^ tmp186) & (tmp185 ^ tmp187)) < 0;
            // !C || Z means unsigned less-or-equal, so a byte at sp+32 of 1 or less skips the
            // FUN_020405C0 query.
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862988u, true);
                goto LAB_0204B54C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33862816u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33862944u);
            // LAB_0204B524 at 33862948 lies just past the literal pool, whose words are read from
            // 33862820 through 33862944. The jump charge covers stepping over that pool.
            ctx.R0 = 2704656461u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33862948u, true);
            LAB_0204B524:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862944u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33862953u;
            Recomp.PushActiveCall(33862952u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862952u)) return;
            __after_call_0203C160_6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862944u, 10, true);
            ctx.R0 = 0u;
            // sp+0 = 0 is the stack argument for FUN_020405C0. R2 is the signed byte at sp+32, R0
            // the word at sp+36, and R1 = R3 = 1.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R3 = ctx.R13 + 32u;
            ctx.R2 = 0u;
            ctx.R2 = (uint)((sbyte)Memory.Read8(ctx.R3 + ctx.R2));
            ctx.R0 = Loads.Word(ctx.R13 + 36u);
            ctx.R1 = 1u;
            uint tmp188 = 1u;
            ctx.N = ((int)tmp188) < 0;
            ctx.Z = tmp188 == 0;
            ctx.R3 = tmp188;
            Scheduler.Cycles += CPUTiming.JumpCycles(33818048u, true);
            ctx.R14 = 33862973u;
            Recomp.PushActiveCall(33862972u);
            Funcs.FUN_020405C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862972u)) return;
            __after_call_020405C0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862944u, 2, true) + CPUTiming.FetchCycles(33862976u, 5, true);
            // This keeps the low byte and sign-extends it: 0x1FF becomes 0xFFFFFFFF (-1), and
            // 0x105 becomes 5.
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = (uint)((int)ctx.R0 >> 24);
            // sp+20 now holds the sign-extended low byte. FUN_02025A68 receives it at
            // LAB_0204B54C, and it multiplies FUN_0203E918's result twice after that.
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            uint tmp189 = ctx.R0;
            uint tmp190 = 0u;
            uint tmp191 = tmp189 - tmp190;
            ctx.N = ((int)tmp191) < 0;
            ctx.Z = tmp191 == 0;
            ctx.C = tmp189 >= tmp190;
            ctx.V = (int)((tmp189 ^ tmp190) & (tmp189 ^ tmp191)) < 0;
            // !Z && N == V means signed greater-than-zero. Zero or negative goes back to
            // __after_call_0205C7B4_3.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33862988u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33862976u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33862398u, true);
                goto __after_call_0205C7B4_3;
            }
            LAB_0204B54C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862976u, 4, true);
            // LAB_0204B54C is reached from the sp+32 test when the byte is 1 or less, or after
            // FUN_020405C0 returns a positive byte. FUN_02025A68 is called with 11 and the word at
            // sp+20.
            ctx.R1 = Loads.Word(ctx.R13 + 20u);
            uint tmp192 = 11u;
            ctx.N = ((int)tmp192) < 0;
            ctx.Z = tmp192 == 0;
            ctx.R0 = tmp192;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33862997u;
            Recomp.PushActiveCall(33862996u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33862996u)) return;
            __after_call_02025A68_2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862976u, 3, true);
            ctx.R0 = ctx.R13 + 104u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33810712u, true);
            ctx.R14 = 33863003u;
            Recomp.PushActiveCall(33863002u);
            Funcs.FUN_0203E918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863002u)) return;
            __after_call_0203E918_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33862976u, 3, true) + CPUTiming.FetchCycles(33863008u, 3, true);
            // FUN_0203E918's result times the word at sp+20 goes to FUN_02025A68 with R0 = 12. For
            // a result of 7 and sp+20 = 3, R1 = 21.
            uint tmp193 = ctx.R0;
            uint tmp194 = 0u;
            uint tmp195 = tmp193 + tmp194;
            ctx.C = tmp195 < tmp193;
            ctx.V = (int)((tmp193 ^ tmp195) & (tmp194 ^ tmp195)) < 0;
            ctx.R1 = tmp195;
            ctx.R2 = Loads.Word(ctx.R13 + 20u);
            ctx.R0 = 12u;
            // MULS updates only N and Z here, leaving C and V as they were.
            uint tmp196 = ctx.R2 * ctx.R1;
            ctx.R1 = tmp196;
            ctx.N = ((int)tmp196) < 0;
            ctx.Z = tmp196 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33863015u;
            Recomp.PushActiveCall(33863014u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863014u)) return;
            __after_call_02025A68_3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863008u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863308u);
            ctx.R0 = 4089717546u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33863021u;
            Recomp.PushActiveCall(33863020u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863020u)) return;
            __after_call_0203C0D8_8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863008u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33863025u;
            Recomp.PushActiveCall(33863024u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863024u)) return;
            __after_call_0203C2F8_2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863008u, 2, true);
            uint tmp197 = ctx.R0;
            uint tmp198 = 2u;
            uint tmp199 = tmp197 - tmp198;
            ctx.N = ((int)tmp199) < 0;
            ctx.Z = tmp199 == 0;
            ctx.C = tmp197 >= tmp198;
            ctx.V = (int)((tmp197 ^ tmp198) & (tmp197 ^ tmp199)) < 0;
            // A result of exactly 2 loads a literal and rejects through LAB_0204B648. Any other
            // result continues to LAB_0204B578.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33863032u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33863008u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33863312u);
                ctx.R0 = 2227377084u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33863240u, true);
                goto LAB_0204B648;
            }
            LAB_0204B578:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863008u, 3, true);
            // FUN_0203E918 is called a third time on sp+104. Its result times sp+20 is saved at
            // sp+16 and also passed in R0 to FUN_02075840.
            ctx.R0 = ctx.R13 + 104u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33810712u, true);
            ctx.R14 = 33863039u;
            Recomp.PushActiveCall(33863038u);
            Funcs.FUN_0203E918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863038u)) return;
            __after_call_0203E918_2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863008u, 1, true) + CPUTiming.FetchCycles(33863040u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 20u);
            uint tmp200 = ctx.R1 * ctx.R0;
            ctx.R0 = tmp200;
            ctx.N = ((int)tmp200) < 0;
            ctx.Z = tmp200 == 0;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34035776u, true);
            ctx.R14 = 33863049u;
            Recomp.PushActiveCall(33863048u);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863048u)) return;
            __after_call_02075840:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863040u, 2, true);
            uint tmp201 = ctx.R4;
            uint tmp202 = 3u;
            uint tmp203 = tmp201 - tmp202;
            ctx.N = ((int)tmp203) < 0;
            ctx.Z = tmp203 == 0;
            ctx.C = tmp201 >= tmp202;
            ctx.V = (int)((tmp201 ^ tmp202) & (tmp201 ^ tmp203)) < 0;
            // When R4 > 3, the code clears the halfword at R7 + 200 + 20*(R6 & 0xFF) and skips
            // FUN_02075C50. This index is the zero-extended low byte; for example, R6 = 0x0103
            // gives R7 + 260.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33863070u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33863040u, 9, true);
                ctx.R0 = ctx.R6 << 24;
                ctx.R1 = ctx.R0 >> 24;
                ctx.R0 = 20u;
                uint tmp204 = ctx.R1 * ctx.R0;
                ctx.R0 = tmp204;
                ctx.R1 = ctx.R7 + ctx.R0;
                uint tmp205 = ctx.R1;
                uint tmp206 = 200u;
                uint tmp207 = tmp205 + tmp206;
                ctx.C = tmp207 < tmp205;
                ctx.V = (int)((tmp205 ^ tmp207) & (tmp206 ^ tmp207)) < 0;
                ctx.R1 = tmp207;
                ctx.R0 = 0u;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33863078u, true);
                goto __after_call_02075C50;
            }
            LAB_0204B59E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863040u, 1, true) + CPUTiming.FetchCycles(33863072u, 3, true);
            // FUN_02075C50 receives the word at sp+36 and the word at sp+20. It runs only when R4
            // ≤ 3, since the other branch jumps past it.
            ctx.R0 = Loads.Word(ctx.R13 + 36u);
            ctx.R1 = Loads.Word(ctx.R13 + 20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34036816u, true);
            ctx.R14 = 33863079u;
            Recomp.PushActiveCall(33863078u);
            Funcs.FUN_02075C50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863078u)) return;
            __after_call_02075C50:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863072u, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            uint tmp208 = 100u;
            ctx.N = ((int)tmp208) < 0;
            ctx.Z = tmp208 == 0;
            ctx.R1 = tmp208;
            // false charges the jump into ARM-state code, the only call in this routine charged
            // that way. R0 is the product saved at sp+16, and R1 is 100.
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33863087u;
            Recomp.PushActiveCall(33863086u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863086u)) return;
            __after_call_020185E8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863072u, 5, true);
            // R4 keeps this result for FUN_02025A68(1, R4) and for the halfword update at
            // 35256254.
            ctx.R4 = ctx.R0;
            ctx.R0 = 1u;
            uint tmp209 = ctx.R4;
            uint tmp210 = 0u;
            uint tmp211 = tmp209 + tmp210;
            ctx.N = ((int)tmp211) < 0;
            ctx.Z = tmp211 == 0;
            ctx.C = tmp211 < tmp209;
            ctx.V = (int)((tmp209 ^ tmp211) & (tmp210 ^ tmp211)) < 0;
            ctx.R1 = tmp211;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33863097u;
            Recomp.PushActiveCall(33863096u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863096u)) return;
            __after_call_02025A68_4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863072u, 4, true) + CPUTiming.FetchCycles(33863104u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863316u);
            // The call is FUN_02025A68(0, halfword at 35256254 + R4), the unclamped sum. For 65000
            // and 1000 it passes 66000, even though 65535 is what gets stored.
            ctx.R1 = 35256254u;
            ctx.R0 = 0u;
            ctx.R1 = Loads.Halfword(ctx.R1);
            uint tmp212 = ctx.R1;
            uint tmp213 = ctx.R4;
            uint tmp214 = tmp212 + tmp213;
            ctx.N = ((int)tmp214) < 0;
            ctx.Z = tmp214 == 0;
            ctx.C = tmp214 < tmp212;
            ctx.V = (int)((tmp212 ^ tmp214) & (tmp213 ^ tmp214)) < 0;
            ctx.R1 = tmp214;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33863109u;
            Recomp.PushActiveCall(33863108u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863108u)) return;
            __after_call_02025A68_5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863104u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863320u);
            ctx.R0 = 499794438u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33863115u;
            Recomp.PushActiveCall(33863114u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863114u)) return;
            __after_call_0203C0D8_9:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863104u, 2, true);
            uint tmp215 = ctx.R4;
            uint tmp216 = 0u;
            uint tmp217 = tmp215 - tmp216;
            ctx.N = ((int)tmp217) < 0;
            ctx.Z = tmp217 == 0;
            ctx.C = tmp215 >= tmp216;
            ctx.V = (int)((tmp215 ^ tmp216) & (tmp215 ^ tmp217)) < 0;
            // A zero R4 goes straight to LAB_0204B646, leaving the halfword at 35256254 unchanged.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33863120u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33863104u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33863238u, true);
                goto LAB_0204B646;
            }
            LAB_0204B5D0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863104u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863316u);
            // The sum is built and compared with 65535 only to pick the literal that FUN_0203C0D8
            // receives. The store follows that call, after the sum has been formed again.
            ctx.R0 = 35256254u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R0 + ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863324u);
            ctx.R0 = 65535u;
            uint tmp218 = ctx.R1;
            uint tmp219 = ctx.R0;
            uint tmp220 = tmp218 - tmp219;
            ctx.N = ((int)tmp220) < 0;
            ctx.Z = tmp220 == 0;
            ctx.C = tmp218 >= tmp219;
            ctx.V = (int)((tmp218 ^ tmp219) & (tmp218 ^ tmp220)) < 0;
            // A signed sum of 65535 or less reaches FUN_0203C0D8 with one R0, and a larger sum
            // with another.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33863136u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33863104u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33863328u);
                ctx.R0 = 3567882448u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33863138u, true);
                goto LAB_0204B5E2;
            }
            LAB_0204B5E0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863136u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863332u);
            ctx.R0 = 2746130502u;
            LAB_0204B5E2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863136u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33863143u;
            Recomp.PushActiveCall(33863142u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863142u)) return;
            __after_call_0203C0D8_10:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863136u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863316u);
            // The halfword and the sum are read again after FUN_0203C0D8. Only N, Z and V are
            // recorded for this signed compare.
            ctx.R0 = 35256254u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863324u);
            ctx.R0 = 65535u;
            ctx.R2 = ctx.R1 + ctx.R4;
            uint tmp221 = ctx.R2;
            uint tmp222 = ctx.R0;
            uint tmp223 = tmp221 - tmp222;
            ctx.N = ((int)tmp223) < 0;
            ctx.Z = tmp223 == 0;
            ctx.V = (int)((tmp221 ^ tmp222) & (tmp221 ^ tmp223)) < 0;
            // The sum is clamped. If it is above 65535, R1 becomes 65535, so 65000 + 1000 = 66000
            // is stored as 65535. Otherwise R4's low 16 bits are added, so 100 + 20 stores 120.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33863158u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33863136u, 2, true);
                ctx.R1 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33863164u, true);
                goto LAB_0204B5FC;
            }
            LAB_0204B5F6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863136u, 3, true);
            // LSL 16 then LSR 16 keeps R4's low 16 bits. For R4 = -1 and a stored 100, R1 becomes
            // 100 + 65535 = 65635, and the 16-bit store keeps 99, the same as 100 - 1.
            ctx.R0 = ctx.R4 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R1 = ctx.R1 + ctx.R0;
            LAB_0204B5FC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863136u, 2, true) + CPUTiming.FetchCycles(33863168u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863316u);
            ctx.R0 = 35256254u;
            // The sum or clamp is written back to the halfword at 35256254 read above.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863336u);
            ctx.R1 = 35256273u;
            ctx.R0 = 2u;
            ctx.R1 = (uint)((sbyte)Memory.Read8(ctx.R1 + ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863340u);
            ctx.R0 = 34590188u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            uint tmp224 = ctx.R1;
            uint tmp225 = ctx.R0;
            uint tmp226 = tmp224 - tmp225;
            ctx.N = ((int)tmp226) < 0;
            ctx.Z = tmp226 == 0;
            ctx.C = tmp224 >= tmp225;
            ctx.V = (int)((tmp224 ^ tmp225) & (tmp224 ^ tmp226)) < 0;
            // The byte at 35256275 is compared with the halfword at 34590194. If they are equal,
            // the code goes to LAB_0204B646.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33863184u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33863168u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33863238u, true);
                goto LAB_0204B646;
            }
            LAB_0204B610:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863168u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863344u);
            ctx.R0 = 34594368u;
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R0 + 2u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863316u);
            ctx.R0 = 35256254u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint tmp227 = ctx.R1;
            uint tmp228 = ctx.R0;
            uint tmp229 = tmp227 - tmp228;
            ctx.N = ((int)tmp229) < 0;
            ctx.Z = tmp229 == 0;
            ctx.C = tmp227 >= tmp228;
            ctx.V = (int)((tmp227 ^ tmp228) & (tmp227 ^ tmp229)) < 0;
            // This tests the second halfword of entry idx (34594368 + 4*idx + 2). If it is
            // unsigned-higher than the stored halfword, the code goes to LAB_0204B646.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33863238u, true);
                goto LAB_0204B646;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33863200u, 3, true);
            // FUN_02025A68 is called with R0 = 0 and R1 as left by the lookup, the table halfword
            // just compared.
            uint tmp230 = 0u;
            ctx.N = ((int)tmp230) < 0;
            ctx.Z = tmp230 == 0;
            ctx.R0 = tmp230;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33863207u;
            Recomp.PushActiveCall(33863206u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863206u)) return;
            __after_call_02025A68_6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863200u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863348u);
            ctx.R0 = 4104775475u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33863213u;
            Recomp.PushActiveCall(33863212u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863212u)) return;
            __after_call_0203C0D8_11:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863200u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863336u);
            // This repeats the LAB_0204B270 lookup: FUN_0204B01C receives the first halfword of
            // entry idx, at 34594368 + 4 × idx.
            ctx.R1 = 35256273u;
            ctx.R0 = 2u;
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R1 + ctx.R0));
            uint tmp231 = ctx.R0 << 2;
            ctx.N = ((int)tmp231) < 0;
            ctx.Z = tmp231 == 0;
            ctx.C = (ctx.R0 & 1073741824u) != 0;
            ctx.R1 = tmp231;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863344u);
            ctx.R0 = 34594368u;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33861660u, true);
            ctx.R14 = 33863229u;
            Recomp.PushActiveCall(33863228u);
            Funcs.FUN_0204B01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863228u)) return;
            __after_call_0204B01C_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863200u, 2, true);
            uint tmp232 = ctx.R0;
            uint tmp233 = 0u;
            uint tmp234 = tmp232 - tmp233;
            ctx.N = ((int)tmp234) < 0;
            ctx.Z = tmp234 == 0;
            ctx.C = tmp232 >= tmp233;
            ctx.V = (int)((tmp232 ^ tmp233) & (tmp232 ^ tmp234)) < 0;
            // A nonzero result sets R5 = 1, which ends the outer loop. Zero goes back to
            // LAB_0204B2DC for another selection.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33863234u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33863232u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33862364u, true);
                goto LAB_0204B2DC;
            }
            LAB_0204B642:;
            // R5 = 1 makes LAB_0204B64E leave the outer loop through the exit tail, which sets R5
            // back to 0 before returning.
            Scheduler.Cycles += CPUTiming.FetchCycles(33863232u, 2, true);
            ctx.R5 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33863246u, true);
            goto LAB_0204B64E;
            LAB_0204B646:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863232u, 1, true);
            // LAB_0204B646 supplies one more literal and falls into LAB_0204B648. The zero-R4,
            // equal-byte and table-halfword exits all arrive here.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863352u);
            ctx.R0 = 1791849104u;
            LAB_0204B648:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863232u, 2, true);
            // After this FUN_0203C0D8 call, LAB_0204B2DC starts a new selection. R5 is not changed
            // on this path, so it stays 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33863245u;
            Recomp.PushActiveCall(33863244u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863244u)) return;
            __after_call_0203C0D8_12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863232u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33862364u, true);
            goto LAB_0204B2DC;
            LAB_0204B64E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863232u, 2, true);
            uint tmp256 = ctx.R5;
            uint tmp257 = 0u;
            uint tmp258 = tmp256 - tmp257;
            ctx.Z = tmp258 == 0;
            ctx.C = tmp256 >= tmp257;
            ctx.V = (int)((tmp256 ^ tmp257) & (tmp256 ^ tmp258)) < 0;
            // A nonzero R5 leaves through __after_call_0203C0D8_13. Zero repeats the outer loop
            // from LAB_0204B2AA.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33863288u, true);
                goto __after_call_0203C0D8_13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33863232u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33862314u, true);
            goto LAB_0204B2AA;
            LAB_0204B654:;
            // A FUN_02045898 result of 1 comes here: FUN_0203C160 with a literal, then
            // FUN_0203FC2C and FUN_0203C160 again, then a new outer pass. R4 was set to 0 at the
            // outer loop head and is not reassigned on the way, so FUN_0203FC2C gets 9, 0, 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33863232u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863356u);
            ctx.R0 = 2209273765u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33863259u;
            Recomp.PushActiveCall(33863258u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863258u)) return;
            __after_call_0203C160_7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863232u, 3, true) + CPUTiming.FetchCycles(33863264u, 2, true);
            // This calls FUN_0203FC2C(9, R4, R4).
            ctx.R0 = 9u;
            ctx.R1 = ctx.R4;
            uint tmp235 = ctx.R4;
            uint tmp236 = 0u;
            uint tmp237 = tmp235 + tmp236;
            ctx.N = ((int)tmp237) < 0;
            ctx.Z = tmp237 == 0;
            ctx.C = tmp237 < tmp235;
            ctx.V = (int)((tmp235 ^ tmp237) & (tmp236 ^ tmp237)) < 0;
            ctx.R2 = tmp237;
            Scheduler.Cycles += CPUTiming.JumpCycles(33815596u, true);
            ctx.R14 = 33863269u;
            Recomp.PushActiveCall(33863268u);
            Funcs.FUN_0203FC2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863268u)) return;
            __after_call_0203FC2C_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863264u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863360u);
            ctx.R0 = 447186463u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33863275u;
            Recomp.PushActiveCall(33863274u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863274u)) return;
            __after_call_0203C160_8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863264u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33862314u, true);
            goto LAB_0204B2AA;
            LAB_0204B66C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863264u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863340u);
            ctx.R0 = 34590188u;
            uint tmp238 = 1u;
            ctx.N = ((int)tmp238) < 0;
            ctx.Z = tmp238 == 0;
            ctx.R1 = tmp238;
            // 1 is written to 34590190 on this exit path.
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33863364u);
            // The literal 805052548 passed to FUN_0203C0D8 here equals the one used after the
            // write of R5 to 34590190 in the set-up block, read from a different pool address
            // (33863364 against 33862864).
            ctx.R0 = 805052548u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33863289u;
            Recomp.PushActiveCall(33863288u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863288u)) return;
            __after_call_0203C0D8_13:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863264u, 4, true);
            // R0 is set to 0 and the MOVS then clears R5 too, so FUN_0205C264 gets 0.
            ctx.R0 = 0u;
            uint tmp239 = 0u;
            ctx.N = ((int)tmp239) < 0;
            ctx.Z = tmp239 == 0;
            // R5 is zeroed here, and the epilogue copies it into R0, so this exit returns 0.
            ctx.R5 = tmp239;
            Scheduler.Cycles += CPUTiming.JumpCycles(33931876u, true);
            ctx.R14 = 33863297u;
            Recomp.PushActiveCall(33863296u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863296u)) return;
            __after_call_0205C264_2:;
            // FUN_0205C7B4 is then called with 0. After it returns, execution falls straight into
            // the epilogue label.
            Scheduler.Cycles += CPUTiming.FetchCycles(33863296u, 3, true);
            uint tmp240 = 0u;
            ctx.N = ((int)tmp240) < 0;
            ctx.Z = tmp240 == 0;
            ctx.R0 = tmp240;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33863303u;
            Recomp.PushActiveCall(33863302u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33863302u)) return;
            __after_call_0205C7B4_8:;
            // This extra cycle is charged once on every return, whichever path reaches the
            // epilogue.
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(33863296u, 3, true);
            uint tmp241 = ctx.R5;
            uint tmp242 = 0u;
            // ADDS R0, R5, #0 sets all four flags from R5, so the flags left in ctx describe the
            // returned value.
            uint tmp243 = tmp241 + tmp242;
            ctx.N = ((int)tmp243) < 0;
            ctx.Z = tmp243 == 0;
            ctx.C = tmp243 < tmp241;
            ctx.V = (int)((tmp241 ^ tmp243) & (tmp242 ^ tmp243)) < 0;
            // R0 = R5 must come before R5 is reloaded from the stack; otherwise the caller's saved
            // R5 would be returned.
            ctx.R0 = tmp243;
            // The 180 bytes of locals are released before the five saved words are read, because
            // their offsets assume sp sits just below the saved R4.
            ctx.R13 = (ctx.R13 + 180u);
            // With an entry sp of S, R13 here is S - 20 again. The reads therefore cover S - 20
            // through S - 4, the five words the prologue wrote.
            uint tmp244 = ctx.R13;
            uint tmp246 = tmp244 + 0u;
            uint tmp245 = Memory.Read32(tmp246);
            ctx.R4 = tmp245;
            uint tmp248 = tmp244 + 4u;
            uint tmp247 = Memory.Read32(tmp248);
            ctx.R5 = tmp247;
            uint tmp250 = tmp244 + 8u;
            uint tmp249 = Memory.Read32(tmp250);
            ctx.R6 = tmp249;
            uint tmp252 = tmp244 + 12u;
            uint tmp251 = Memory.Read32(tmp252);
            ctx.R7 = tmp251;
            uint tmp253 = tmp244 + 16u;
            uint tmp254 = Memory.Read32(tmp253);
            // The five-word pop is charged as one sequential burst, the same as the push.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp244 + 0u, 5, false);
            // sp ends at S, the value it had on entry to this routine.
            uint tmp255 = (tmp244 + 20u);
            ctx.R13 = tmp255;
            // Bit 0 of the popped LR decides whether the return jump is charged as Thumb.
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp254, (tmp254 & 1) != 0);
            // A popped address equal to the caller's return address, ignoring bit 0, is the normal
            // return.
            if ((tmp254 & ~1u) == _thumbRA) goto __return;
            // A popped address inside this routine resumes at that label. The cases list every
            // branch target that has a label.
            switch (tmp254 & ~1u) {
            // Each case jumps back into the body as if the popped address were a branch target
            // inside this routine. Every case value is also a key in the resume list at the top.
            case 33862138u: goto LAB_0204B1FA;
            case 33862144u: goto LAB_0204B200;
            case 33862162u: goto __after_call_02075C14;
            case 33862186u: goto LAB_0204B22A;
            case 33862256u: goto LAB_0204B270;
            case 33862274u: goto LAB_0204B282;
            case 33862276u: goto LAB_0204B284;
            case 33862282u: goto __after_call_0203C160_2;
            case 33862288u: goto LAB_0204B290;
            case 33862302u: goto LAB_0204B29E;
            case 33862314u: goto LAB_0204B2AA;
            case 33862344u: goto LAB_0204B2C8;
            case 33862346u: goto LAB_0204B2CA;
            case 33862364u: goto LAB_0204B2DC;
            case 33862376u: goto LAB_0204B2E8;
            case 33862398u: goto __after_call_0205C7B4_3;
            case 33862408u: goto LAB_0204B308;
            case 33862414u: goto LAB_0204B30E;
            case 33862432u: goto LAB_0204B320;
            case 33862476u: goto LAB_0204B34C;
            case 33862482u: goto LAB_0204B352;
            case 33862492u: goto LAB_0204B35C;
            case 33862506u: goto LAB_0204B36A;
            case 33862510u: goto LAB_0204B36E;
            case 33862530u: goto LAB_0204B382;
            case 33862554u: goto LAB_0204B39A;
            case 33862560u: goto LAB_0204B3A0;
            case 33862566u: goto LAB_0204B3A6;
            case 33862614u: goto LAB_0204B3D6;
            case 33862624u: goto LAB_0204B3E0;
            case 33862636u: goto LAB_0204B3EC;
            case 33862640u: goto LAB_0204B3F0;
            case 33862646u: goto LAB_0204B3F6;
            case 33862678u: goto LAB_0204B416;
            case 33862744u: goto LAB_0204B458;
            case 33862760u: goto LAB_0204B468;
            case 33862786u: goto LAB_0204B482;
            case 33862798u: goto LAB_0204B48E;
            case 33862808u: goto LAB_0204B498;
            case 33862948u: goto LAB_0204B524;
            case 33862988u: goto LAB_0204B54C;
            case 33863020u: goto __after_call_0203C0D8_8;
            case 33863032u: goto LAB_0204B578;
            case 33863070u: goto LAB_0204B59E;
            case 33863078u: goto __after_call_02075C50;
            case 33863120u: goto LAB_0204B5D0;
            case 33863136u: goto LAB_0204B5E0;
            case 33863138u: goto LAB_0204B5E2;
            case 33863158u: goto LAB_0204B5F6;
            case 33863164u: goto LAB_0204B5FC;
            case 33863184u: goto LAB_0204B610;
            case 33863234u: goto LAB_0204B642;
            case 33863238u: goto LAB_0204B646;
            case 33863240u: goto LAB_0204B648;
            case 33863246u: goto LAB_0204B64E;
            case 33863252u: goto LAB_0204B654;
            case 33863276u: goto LAB_0204B66C;
            case 33863288u: goto __after_call_0203C0D8_13;
            case 33863302u: goto __after_call_0205C7B4_8;
            }
            // The range is 33862066 up to 33862066 + 1302 = 33863368. Unsigned subtraction makes
            // any address below 33862066 wrap to a huge value and fail the test. An in-range
            // address with no label throws instead of jumping.
            if ((tmp254 & ~1u) - 33862066u < 1302u) throw Recomp.JumpError("FUN_0204B1B0", 33863306u, tmp254);
            // R14 is read before the indirect jump, so TailJump receives the value it had at this
            // point.
            uint __final_lr = ctx.R14;
            // The popped address is handed to Recomp.IndirectJump, and then TailJump receives the
            // saved R14 and the caller's return address with bit 0 cleared.
            Recomp.IndirectJump(ctx, tmp254);
            Recomp.TailJump(ctx, __final_lr, _thumbRA);
            __return:;
            // Bit 5 of CPSR (the Thumb flag) is set from bit 0 of the return address, and all other
            // bits are kept. For example, an odd return address sets the flag.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp254 & 1u) << 5), 255);
        }
    }
}
